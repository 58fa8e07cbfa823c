using System;
using System.Collections.Generic;
using System.Collections;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    /// <summary>
    /// Allows a Tree View Model to override the ItemsSource dynamic property
    /// with a child's custom dynamic provider.
    /// </summary>
    public interface IDynamicChildProvider
    {
        /// <summary>
        /// The custom method that creates the enumerable of children
        /// </summary>
        /// <returns>Values to set as the ItemSource for the children of this node</returns>
        IEnumerable GetChildren();
    }
}
