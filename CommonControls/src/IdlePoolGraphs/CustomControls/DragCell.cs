using System.Windows;
using System.Windows.Controls;


namespace Obrotro.Console.CommonControls.IdlePoolGraphs.CustomControls
{
    /// <summary>
    /// Represents an overlay block on top on a peak or off-peak
    ///   graph to show the preview of the new time slot
    /// </summary>
    public class DragCell : Control
    {
        /// <summary>
        /// Created on mouse down and removed on mouse up or Escape.
        /// </summary>
        public DragCell()
        {
        }

        /// <summary>
        ///   Flags if the block is to indicate adding hours to the grah 
        ///   or removing hours from the graph
        /// </summary>
        public static readonly DependencyProperty AddingHoursProperty =
            DependencyProperty.Register("AddingHours", typeof (bool), typeof (DragCell), new UIPropertyMetadata(false));

        /// <summary>
        /// Set to the inverse of the hour where the drag started. On release, every hour in the
        /// dragged range gets this value.
        /// </summary>
        public bool AddingHours
        {
            get { return (bool) GetValue(AddingHoursProperty); }
            set { SetValue(AddingHoursProperty, value); }
        }
    }
}
