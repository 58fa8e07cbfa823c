using System.Windows;

namespace Obrotro.Console.CommonControls.DialogHost
{
    /// <summary>
    /// The dialog hosts in use, innermost on top. Windows push themselves when they open and pop
    /// when they close.
    /// </summary>
    public interface IDialogHostStack
    {
        void PushWindow(Window window);

        void PushDialogHost(IDialogHost dialogHost);

        void PopDialogHost();
    }
}
