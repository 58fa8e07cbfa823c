using System.Windows;
using System.Windows.Forms;

namespace Obrotro.Console.CommonControls.DialogHost
{
    /// <summary>
    /// Shows dialogs modally over whatever window currently owns them. Each overload returns
    /// whether the dialog was accepted.
    /// </summary>
    public interface IDialogHost
    {
        bool ShowDialog(Window dialog);

        bool ShowDialog(Form dialog);

        bool ShowDialog(System.Windows.Forms.CommonDialog dialog);

        bool ShowDialog(IDialogHostComponent component);
    }
}
