/*
 * Defines two display modes for selecting objects: names alone, or names paired with their values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Obrotro.GroupPolicy.Schema
{
    internal enum SelectObjectViewMode
    {
        NameOnly,
        NameValuePair
    }
}
