/*
 * Builds a details tab through the supplied factory only when the selection holds exactly one
 * item; empty and multiple selections get no tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Gives a details tab when exactly one item is selected, and none otherwise.
    /// </summary>
    public class SingleSelectionDetailsTabProvider<T> : DetailsTabProvider<T>
        where T : class
    {
        private readonly Func<IUnityContainer, T, DetailsTabBaseViewModel<T>> _createDetailsTab;

        public SingleSelectionDetailsTabProvider(IUnityContainer container, Func<IUnityContainer, T, DetailsTabBaseViewModel<T>> createDetailsTab)
            : base(container)
        {
            // Checked here so GetDetailsTab never calls a null factory.
            if (createDetailsTab == null)
            {
                throw new ArgumentNullException("createDetailsTab");
            }

            _createDetailsTab = createDetailsTab;
        }

        public override DetailsTabBaseViewModel<T> GetDetailsTab(IEnumerable<T> selection)
        {
            // Take(2) is enough to tell one item from many without walking the whole selection:
            // five selected items yield two here, Count is 2, and null is returned.
            var selected = selection.Take(2).ToList();
            return selected.Count == 1 ? _createDetailsTab(Container, selected[0]) : null;
        }
    }
}
