/*
 * Code-behind for an enumeration editor that binds to its model and then registers itself on it.
 */
using System.Windows;
using System.Windows.Controls;


namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Interaction logic for ToggledEnumerationEdit.xaml
    /// </summary>
    public partial class ToggledEnumerationEdit : UserControl
    {
        public ToggledEnumerationEdit(ToggledEnumerationModel model)
        {
            InitializeComponent();
            DataContext = model;
            // This gives the model a reference back to this control once binding is set up.
            model.View = this;
        }

    }
}
