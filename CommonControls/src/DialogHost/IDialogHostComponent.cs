using System;

namespace Obrotro.Console.CommonControls.DialogHost
{
    /// <summary>
    /// A dialog that shows itself given the handle of its parent window (IntPtr.Zero for none).
    /// </summary>
    public interface IDialogHostComponent
    {
        bool Show(IntPtr parent);
    }
}
