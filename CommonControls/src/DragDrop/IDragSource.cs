using System.Windows;

namespace Obrotro.Console.CommonControls.DragDrop
{
    /// <summary>
    /// Supplies the data for a drag that starts on an element, and hears how the drag ended.
    /// </summary>
    public interface IDragSource
    {
        /// <summary>
        /// The data to drag for the element the drag started on, or null to drag nothing.
        /// </summary>
        DragData GetDragData(object draggedItem);

        void DragCompleted(DragDropEffects effects);
    }
}
