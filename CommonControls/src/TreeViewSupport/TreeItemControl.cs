/*
 * A WPF control that holds the values a template binds to draw one tree row: text, description,
 * icon, a checkbox command, and an info marker with its tooltip. It has no logic of its own. Each
 * CLR property only wraps GetValue and SetValue on its registered dependency property, so bindings
 * and styles work on the same stored values.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public class TreeItemControl : Control
    {
        /// <summary>
        /// Typed as object so a string or any other content can be supplied; it defaults to null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(object), typeof(TreeItemControl),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty TextDescriptionProperty =
            DependencyProperty.Register("TextDescription", typeof(object), typeof(TreeItemControl),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(object), typeof(TreeItemControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so a row has no checkbox command until one is bound.
        /// </summary>
        public static readonly DependencyProperty ChangeCheckBoxCommandProperty =
            DependencyProperty.Register("ChangeCheckBoxCommand", typeof(ICommand), typeof(TreeItemControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to Collapsed, so the info marker stays hidden unless a binding or style makes
        /// it visible.
        /// </summary>
        public static readonly DependencyProperty InfoVisibilityProperty =
            DependencyProperty.Register("InfoVisibility", typeof(Visibility), typeof(TreeItemControl),
                                        new UIPropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty InfoTooltipProperty =
            DependencyProperty.Register("InfoTooltip", typeof(object), typeof(TreeItemControl),
                                        new UIPropertyMetadata(null));

        public TreeItemControl()
        {
            // the control should not grab the focus 
            Focusable = false;
        }

        public object Text
        {
            get { return GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object TextDescription
        {
            get { return GetValue(TextDescriptionProperty); }
            set { SetValue(TextDescriptionProperty, value); }
        }

        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public ICommand ChangeCheckBoxCommand
        {
            // Returns null while nothing is bound, because the registered default is null.
            get { return (ICommand) GetValue(ChangeCheckBoxCommandProperty); }
            set { SetValue(ChangeCheckBoxCommandProperty, value); }
        }

        public Visibility InfoVisibility
        {
            // The cast cannot fail, because the property is registered with type Visibility and
            // has a Collapsed default.
            get { return (Visibility) GetValue(InfoVisibilityProperty); }
            set { SetValue(InfoVisibilityProperty, value); }
        }

        public object InfoTooltip
        {
            get { return GetValue(InfoTooltipProperty); }
            set { SetValue(InfoTooltipProperty, value); }
        }
    }
}
