using System;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Represents a subheading item for a MMC details listview panel.
    /// </summary>
    public class DetailsSubheadingItem
    {
        #region Constructor

        /// <summary>
        /// Creates a new subheading item. This item will not be bold.
        /// (These subheading items appears in the MMC details view as a section heading.)
        /// </summary>
        /// <param name="text">The display text for the subheading.</param>
        public DetailsSubheadingItem(string text)
        {
            // Only null is rejected; an empty or whitespace text is accepted as a heading.
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            Text = text;
        }

        /// <summary>
        /// Creates a new subheading item.
        /// (These subheading items appears in the MMC details view as a section heading.)
        /// </summary>
        /// <param name="text">The display text for the subheading.</param>
        /// <param name="isBold">Indicates whether or not the subheading text should be shown in bold text.</param>
        public DetailsSubheadingItem(string text, bool isBold) : this(text)
        {
            // The chained constructor has already rejected a null text before this runs. Without
            // this overload IsBold keeps its default of false.
            IsBold = isBold;
        }

        #endregion

        #region Properties

        /// <summary>Gets the display text for the subheading.</summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets a value indicating whether or not the subheading text should be shown in bold text.
        /// </summary>
        public bool IsBold { get; private set; }

        #endregion

        /// <summary>
        /// Gets a string of the Text property of the subheading item.
        /// </summary>
        /// <returns>A string displaying the Text property of the subheading item.</returns>
        public override string ToString()
        {
            // Text is never null because both constructors reject null, so this never returns
            // null; an empty heading yields an empty string.
            return Text;
        }
    }
}
