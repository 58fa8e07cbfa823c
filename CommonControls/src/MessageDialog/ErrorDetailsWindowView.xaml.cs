/*
 * Code-behind for the user control marked DataTemplated for ErrorDetailsWindowViewModel; its only
 * work is loading the XAML through InitializeComponent.
 */
namespace Obrotro.Console.CommonControls.MessageDialog
{
    using System.Windows.Controls;

    /// <remarks>
    /// Interaction logic for ErrorDetailsWindowView.xaml.
    /// </remarks>
    [DataTemplated(typeof(ErrorDetailsWindowViewModel))]
    public partial class ErrorDetailsWindowView : UserControl
    {
        public ErrorDetailsWindowView()
        {
            this.InitializeComponent();
        }
    }
}
