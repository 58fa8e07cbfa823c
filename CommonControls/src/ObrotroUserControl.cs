using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A subclass of UserControl which implements workarounds for WPF weirdness
    /// </summary>
    public class ObrotroUserControl : UserControl
    {
        /// <summary>
        /// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="T:System.Windows.FrameworkElement"/>-derived class.
        /// </summary>
        /// <param name="constraint">An upper limit <see cref="T:System.Windows.Size"/> that should not be exceeded.</param>
        /// <returns>
        /// The <see cref="T:System.Windows.Size"/> that represents the desired size of the element. 
        /// </returns>
        protected override Size MeasureOverride(Size constraint)
        {
            var newSize = base.MeasureOverride(constraint);

            // With Stretch alignment, the control reports the full available height rather than
            // its content's height.
            if (VerticalAlignment == System.Windows.VerticalAlignment.Stretch && !double.IsInfinity(constraint.Height))
            {
                newSize.Height = constraint.Height;

                if (SnapsToDevicePixels)
                {
                    // When snapping, the height is rounded down to a whole unit, e.g. 301.6
                    // becomes 301.
                    newSize.Height = Math.Floor(newSize.Height);
                }
            }

            return newSize;
        }
    }
}
