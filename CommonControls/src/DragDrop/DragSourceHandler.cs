/*
 * Adapts two delegates to IDragSource and exposes the container through IUsesUnityContainer. The
 * constructor rejects a null for any of the three arguments.
 */
using System;
using System.Windows;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.DragDrop
{
    /// <summary>
    /// A drag source made of two delegates. A failure in either is shown as an error message and
    /// cancels the drag rather than reaching the input system.
    /// </summary>
    public class DragSourceHandler : IDragSource, IUsesUnityContainer
    {
        private readonly Func<object, DragData> _getDragData;
        private readonly Action<DragDropEffects> _dragCompleted;

        public DragSourceHandler(IUnityContainer container, Func<object, DragData> getDragData, Action<DragDropEffects> dragCompleted)
        {
            if (container == null) throw new ArgumentNullException("container");
            if (getDragData == null) throw new ArgumentNullException("getDragData");
            if (dragCompleted == null) throw new ArgumentNullException("dragCompleted");

            Container = container;
            _getDragData = getDragData;
            _dragCompleted = dragCompleted;
        }

        public IUnityContainer Container { get; private set; }

        public DragData GetDragData(object draggedItem)
        {
            try
            {
                return _getDragData(draggedItem);
            }
            catch (Exception ex)
            {
                // With null returned, DragSourceBehavior skips DoDragDrop, so the drag never
                // starts.
                this.ShowErrorMessage(ex);
                return null;
            }
        }

        public void DragCompleted(DragDropEffects effects)
        {
            try
            {
                _dragCompleted(effects);
            }
            catch (Exception ex)
            {
                // The drag has already finished here, so the error is only shown and nothing is
                // undone.
                this.ShowErrorMessage(ex);
            }
        }
    }
}
