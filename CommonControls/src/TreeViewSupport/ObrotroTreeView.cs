using System;
using System.Windows;
using System.Windows.Controls;


namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public class ObrotroTreeView : TreeView
    {
        /// <summary>
        /// Every generated container is a ObrotroTreeViewItem, so item styles and behaviour of
        /// that type apply to all levels.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ObrotroTreeViewItem();
        }
    }
}
