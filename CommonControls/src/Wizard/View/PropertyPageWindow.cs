/*
 * Abstract base for property-page windows that adds one bindable flag controlling the Apply
 * button.
 */
using System.Windows;


namespace Obrotro.Console.CommonControls.Wizard.View
{
    public abstract class PropertyPageWindow : PageContainerWindow
    {
        /// <summary>
        /// Registered with a default of true, so the Apply button is offered unless a window or
        /// style sets it to false.
        /// </summary>
        public static readonly DependencyProperty ApplyButtonAvailableProperty = 
            DependencyProperty.Register("ApplyButtonAvailable", typeof(bool), typeof(PropertyPageWindow), new UIPropertyMetadata(true));

        protected PropertyPageWindow()
        {
        }

        /// <summary>
        /// Indicates whether a general property dialog offers the Apply button
        /// </summary>
        public bool ApplyButtonAvailable
        {
            get { return (bool)GetValue(ApplyButtonAvailableProperty); }
            set { SetValue(ApplyButtonAvailableProperty, value); }
        }
    }
}
