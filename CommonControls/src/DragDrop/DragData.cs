using System.Windows;

namespace Obrotro.Console.CommonControls.DragDrop
{
    /// <summary>
    /// What a drag carries, the effects it allows and how it is shown.
    /// </summary>
    public class DragData
    {
        public DragData(DataObject data, DragDropEffects allowedEffects, DragUI dragUI)
        {
            Data = data;
            AllowedEffects = allowedEffects;
            DragUI = dragUI;
        }

        public DataObject Data { get; private set; }

        public DragDropEffects AllowedEffects { get; private set; }

        public DragUI DragUI { get; private set; }
    }

    /// <summary>
    /// Content for a drag's feedback. Drags started by <see cref="DragSourceBehavior"/> show the
    /// system's default feedback.
    /// </summary>
    public class DragUI
    {
        public DragUI(object content)
        {
            Content = content;
        }

        public object Content { get; private set; }
    }
}
