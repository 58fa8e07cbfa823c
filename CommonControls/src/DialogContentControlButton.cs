using System;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// The buttons shown in a dialog's button bar.
    /// </summary>
    [Flags]
    public enum DialogContentControlButton
    {
        Ok = 1,
        Cancel = 2,
        Close = 4,
        Yes = 8,
        No = 16,
        Retry = 32,
        Custom = 64,
        OkCancel = Ok | Cancel,
        YesNo = Yes | No,
        RetryOkCancel = Retry | Ok | Cancel
    }
}
