/*
 * Holds the heading text for a details panel and an ordered list of subheading items. The list is
 * created empty in the constructor, and the AddSubheading overloads append DetailsSubheadingItem
 * objects to it.
 */
namespace Obrotro.Console.CommonControls.Mmc
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using Obrotro.Console.Common;
    using Microsoft.Practices.Unity;

    public sealed class DetailsInfo
    {
        public DetailsInfo([Localizable(true)] string heading)
        {
            // A null heading is rejected here, but the public setter below does not check for
            // null.
            if (heading == null)
            {
                throw new ArgumentNullException("heading");
            }

            Heading = heading;
            Subheading = new List<object>();
        }

        [Localizable(true)]
        public string Heading { get; set; }

        /// <summary>
        /// Typed as a list of object and exposed directly. Callers can add other item types besides
        /// the ones AddSubheading creates.
        /// </summary>
        public IList<object> Subheading { get; private set; }

        public void AddSubheading(string subheading)
        {
            Subheading.Add(new DetailsSubheadingItem(subheading));
        }

        public void AddSubheading(string subheading, bool isBold)
        {
            Subheading.Add(new DetailsSubheadingItem(subheading, isBold));
        }
    }
}
