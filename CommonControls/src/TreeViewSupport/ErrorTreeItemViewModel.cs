/*
 * A tree node that carries an error message to display, falling back to a resource text when the
 * given message is null or empty.
 */
using Obrotro.Console.CommonControls.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public class ErrorTreeItemViewModel : TreeItemViewModel
    {
        public ErrorTreeItemViewModel(IUnityContainer container, string message) :
            base(container)
        {
            ErrorMessage = string.IsNullOrEmpty(message) ? ControlResources.TreeNode_Error : message;
        }

        public string ErrorMessage { get; private set; }
    }
}
