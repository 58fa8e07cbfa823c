// Stands in for HintTextBox of the shared WPF controls library (Obrotro.GroupPolicy.MXFrameworkWindowsControls):
// the search box above 025's printer assignments grid. The code uses no member beyond TextBox's own.
using System.Windows.Controls;

namespace Obrotro.Windows.Controls
{
    public class HintTextBox : TextBox
    {
    }
}
