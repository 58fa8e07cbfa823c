using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// An empty control. Its look comes entirely from the default style keyed to this type.
    /// </summary>
    public class WarningIcon : Control
    {
        /// <summary>
        /// Without this override the control would use its base class's style and show nothing
        /// specific.
        /// </summary>
        static WarningIcon()
        {
            // This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WarningIcon), new FrameworkPropertyMetadata(typeof(WarningIcon)));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WarningIcon()
            : base()
        {

        }
    }
}
