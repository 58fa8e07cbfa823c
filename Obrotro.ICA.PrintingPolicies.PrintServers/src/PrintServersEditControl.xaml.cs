/*
 * Builds a WPF control bound to the supplied view model, then registers the control in that
 * model's Unity container.
 */
using System.Windows.Controls;
using Microsoft.Practices.Unity;

namespace Obrotro.ICA.PrintingPolicies
{
    public partial class PrintServersEditControl : UserControl
    {
        public PrintServersEditControl(PrintServersViewModel model)
        {
            InitializeComponent();
            DataContext = model;
            // With no name given, a later control of this type replaces this one in that
            // container.
            model.Container.RegisterInstance(this);
        }
    }
}
