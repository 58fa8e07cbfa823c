/*
 * Base for icon buttons. It adds a Geometry and an IconSize that templates and styles can bind to,
 * plus a default style keyed to this class, which each derived button replaces with its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obrotro.GroupPolicy.Schema
{
    public class GraphicalButtonBase : Button
    {
        public static readonly DependencyProperty GeometryProperty;
        public static readonly DependencyProperty IconSizeProperty;

        static GraphicalButtonBase()
        {
            // Both properties are registered with Button as the owner type. An unset Geometry
            // reads as null and an unset IconSize as 0.
            GeometryProperty = DependencyProperty.Register("Geometry", typeof(Geometry), typeof(Button), new PropertyMetadata());
            IconSizeProperty = DependencyProperty.Register("IconSize", typeof(int), typeof(Button), new PropertyMetadata());
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GraphicalButtonBase), new FrameworkPropertyMetadata(typeof(GraphicalButtonBase)));

        }

        public Geometry Geometry
        {
            get { return (Geometry)GetValue(GeometryProperty); }
            set { SetValue(GeometryProperty, value); }
        }

        public int IconSize
        {
            get { return (int)GetValue(IconSizeProperty); }
            set { SetValue(IconSizeProperty, value); }
        }
    }
}
