/*
 * Event data for visiting one tree node: the node itself plus the VisitChildren and Abort flags a
 * handler can set, both starting false.
 */
using System;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public class TreeVisitorEventArgs : EventArgs
    {
        public TreeVisitorEventArgs(TreeItemViewModel item)
        {
            Item = item;
        }

        public bool VisitChildren { get; set; }
        public bool Abort { get; set; }

        public TreeItemViewModel Item { get; private set; }
    }
}
