using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.IdlePoolGraphs.CustomControls
{
    /// <summary>
    /// Represents an overlay block on top of a peak or off-peak graph
    ///    to show the cell that has the keyboard focus
    /// </summary>
    public class FocusCell : Control
    {
        /// <summary>
        /// Backs ParentControlFocused. It is set from the graph's GotFocus and LostFocus handlers.
        /// </summary>
        public static readonly DependencyProperty ParentControlFocusedProperty =
            DependencyProperty.Register("ParentControlFocused", typeof (bool), typeof (FocusCell), new PropertyMetadata(false));
        
        /// <summary>
        ///   Flags if the parent control containing the focus cell has the keyboard focus.
        ///   Different styles are used if the focus cell is visible if it doesn't have the focus,
        ///   that that when the control gets the focus, the cell looks different.
        /// </summary>
        public bool ParentControlFocused
        {
          get { return (bool) GetValue(ParentControlFocusedProperty); }
          set { SetValue(ParentControlFocusedProperty, value); }
        }
        
        /// <summary>
        /// Backs CellSet, which mirrors the PeakHours value of the column the focus cell sits in.
        /// </summary>
        public static readonly DependencyProperty CellSetProperty =
            DependencyProperty.Register("CellSet", typeof(bool), typeof(FocusCell), new PropertyMetadata(false));

        /// <summary>
        /// Determines what style to apply to the FocusCell.  The style
        /// for a drag cell is for the drag to create a peak hour and use
        /// the peak style.  Supports true/false.
        /// </summary>
        public bool CellSet
        {
            // The graph refreshes this whenever the focus cell moves or the hours are redrawn.
            get { return (bool)GetValue(CellSetProperty); }
            set { SetValue(CellSetProperty, value); }
        }
    }
}
