/*
 * Wizard window code-behind that binds to a wizard view model and, in OnSourceInitialized,
 * positions the window within the available screen area.
 */
using System;
using System.Windows;


namespace Obrotro.Console.CommonControls.Wizard.View
{
    public partial class CommonWizardWindow
    {
        public CommonWizardWindow(WizardBaseViewModel viewModel)
        {
            InitializeComponent();
            
            DataContext = viewModel;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            Rect screenBounds = GetAvailableScreenArea();

            // A window wider or taller than the area is not repositioned; only a negative Top is
            // moved to 0, so the window does not start above the area's top edge.
            bool windowTooBigForScreen = Width > screenBounds.Width || Height > screenBounds.Height;
            if (windowTooBigForScreen)
            {
                if (Top < 0)
                {
                    Top = 0;
                }

                return;
            }

            Top = GetPositionToStayInScreenVertical(screenBounds);
            Left = GetPositionToStayInScreenHorizontal(screenBounds);
        }
    }
}
