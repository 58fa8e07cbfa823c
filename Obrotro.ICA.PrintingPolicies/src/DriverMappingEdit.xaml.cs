using System;
using System.Windows;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Interaction logic for DriverMappingEdit.xaml
    /// </summary>
    public partial class DriverMappingEdit
    {
        public DriverMappingEdit(DriverMappingViewModel viewModel)
        {
            // InitializeComponent must run first so the text box exists before the view model is
            // bound.
            InitializeComponent();

            // Set the data context to reference the view model
            this.DataContext = viewModel;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            //Sometimes the window will end up off the edge of the visible screen area. To avoid this, make sure that the
            //top and left edge of the window are at least 0. Do this only if the startup location is not Manual
            if (this.WindowStartupLocation != WindowStartupLocation.Manual)
            {
                if (this.Left < 0)
                {
                    this.Left = 0;
                }
                if (this.Top < 0)
                {
                    this.Top = 0;
                }
            }
        }

    }
}
