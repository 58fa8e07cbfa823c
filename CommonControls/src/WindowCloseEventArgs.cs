/*
 * Event data for a window close request, recording whether it was canceled.
 */
using System;

namespace Obrotro.Console.CommonControls
{
    public class WindowCloseEventArgs : EventArgs
    {
        public WindowCloseEventArgs(bool canceled)
        {
            Canceled = canceled;
        }

        public bool Canceled { get; private set; }
    }
}
