/*
 * Wires an element to start drags. Setting DragSource subscribes two preview mouse handlers. A
 * left press records a start point in a private attached property on the element. A later move
 * with the button held, past the system drag distance, clears that point, asks the source for
 * data, runs the drag and reports its result back to the source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.DragDrop
{
    /// <summary>
    /// Attached to an element, starts a drag from it with the data its <see cref="IDragSource"/>
    /// supplies once the mouse moves far enough with the left button held.
    /// </summary>
    public static class DragSourceBehavior
    {
        public static readonly DependencyProperty DragSourceProperty = DependencyProperty.RegisterAttached(
            "DragSource", typeof(IDragSource), typeof(DragSourceBehavior), new UIPropertyMetadata(null, OnDragSourceChanged));

        private static readonly DependencyProperty DragStartProperty = DependencyProperty.RegisterAttached(
            "DragStart", typeof(Point?), typeof(DragSourceBehavior), new UIPropertyMetadata(null));

        public static IDragSource GetDragSource(DependencyObject obj)
        {
            return (IDragSource)obj.GetValue(DragSourceProperty);
        }

        public static void SetDragSource(DependencyObject obj, IDragSource value)
        {
            obj.SetValue(DragSourceProperty, value);
        }

        private static void OnDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as UIElement;
            if (element == null)
            {
                return;
            }

            // Removing before adding keeps exactly one subscription when one source replaces
            // another, and setting null leaves the element unhooked.
            element.PreviewMouseLeftButtonDown -= ElementPreviewMouseLeftButtonDown;
            element.PreviewMouseMove -= ElementPreviewMouseMove;
            if (e.NewValue != null)
            {
                element.PreviewMouseLeftButtonDown += ElementPreviewMouseLeftButtonDown;
                element.PreviewMouseMove += ElementPreviewMouseMove;
            }
        }

        private static void ElementPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = (UIElement)sender;
            // Presses on a scroll bar never start a drag.
            var source = e.OriginalSource as DependencyObject;
            // A null start point makes the move handler ignore the whole gesture until the next
            // press.
            element.SetValue(DragStartProperty, source != null && source.FindVisualParent<System.Windows.Controls.Primitives.ScrollBar>() != null
                ? (Point?)null
                : e.GetPosition(element));
        }

        private static void ElementPreviewMouseMove(object sender, MouseEventArgs e)
        {
            var element = (UIElement)sender;
            var start = (Point?)element.GetValue(DragStartProperty);
            if (start == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            // The drag starts when either axis reaches its minimum. If both minimums were 4, a
            // move of (5, 1) starts it and (3, 3) does not.
            Vector moved = e.GetPosition(element) - start.Value;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            // The start is cleared before asking for data, so a press yields at most one attempt
            // even when the source returns null.
            element.SetValue(DragStartProperty, null);
            var dragSource = GetDragSource(element);
            // The element under the mouse is passed on, not the element the behaviour is attached
            // to.
            var dragData = dragSource.GetDragData(e.OriginalSource);
            if (dragData == null || dragData.Data == null)
            {
                return;
            }

            // This blocks until the drop ends; the effects are None when the drag is cancelled.
            DragDropEffects effects = System.Windows.DragDrop.DoDragDrop(element, dragData.Data, dragData.AllowedEffects);
            dragSource.DragCompleted(effects);
        }
    }
}
