/*
 * Carries the old and new tab indexes of a tab change; Success starts false and is left for
 * handlers to set.
 */
using System;

namespace Obrotro.Console.CommonControls
{
    public class TabValidationEventArgs : EventArgs
    {
        public TabValidationEventArgs(int oldTab, int newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public int OldTab { get; private set; }

        public int NewTab { get; private set; }

        public bool Success { get; set; }
    }
}
