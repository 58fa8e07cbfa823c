using System.Collections.Generic;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DialogHost;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Directory dialogs.
    /// </summary>
    public interface IActiveDirectoryUIService
    {
        /// <summary>
        /// Lets the user pick users or groups; null when the picker is cancelled.
        /// </summary>
        IList<ADAccountModel> ShowUserPicker(IDialogHost dialogHost, bool multiSelect);
    }
}
