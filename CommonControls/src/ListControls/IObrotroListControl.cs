using System.Collections;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// A list control with check boxes on its items and a check box in its header.
    /// </summary>
    public interface IObrotroListControl
    {
        ItemCollection Items { get; }

        IList CheckedItems { get; }

        bool? IsHeaderChecked { get; set; }
    }
}
