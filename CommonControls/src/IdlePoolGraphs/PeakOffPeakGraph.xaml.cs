using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Obrotro.Console.CommonControls.IdlePoolGraphs.CustomControls;

namespace Obrotro.Console.CommonControls.IdlePoolGraphs
{
    /// <summary>
    /// This represents the peak and off-peak graphs.  You specify if you are rendering a 
    /// peak or off peak graph using the PeakHours property.  Drag over the graph to select
    /// an area, when you let go the cells will be set to the opposite set cell.
    /// </summary>
    /// <remarks>
    /// The time slots are represented using a List of bool.  True means the cell will be represented
    /// as a peak cell, false will represent the cell as an off-peak cell
    /// </remarks>
    public partial class PeakOffPeakGraph
    {
        /// <summary>
        /// Read only inside DrawPeakHours, so changing it alone does not redraw the axis.
        /// </summary>
        public static readonly DependencyProperty DisplayXAxisProperty =
            DependencyProperty.Register("DisplayXAxis", typeof(bool), typeof(PeakOffPeakGraph), new UIPropertyMetadata(true));

        /// <summary>
        /// Any new list redraws the graph. Editing items in place does not, which is why the
        /// handlers call DrawPeakHours themselves.
        /// </summary>
        public static readonly DependencyProperty PeakHoursProperty =
            DependencyProperty.Register("PeakHours", typeof(IList<bool>), typeof(PeakOffPeakGraph), 
                new UIPropertyMetadata(
                    null,
                    (d, e) => ((PeakOffPeakGraph) d).DrawPeakHours()));

        /// <summary>
        /// One entry for each contiguous run of true hours, not one for each hour.
        /// </summary>
        private readonly IList<PeakCell> _peakHours;
        private readonly FocusCell _focusCell;
        private DragCell _dragCell;
        private int _dragStartingColumnPosition;
        private IList<Label> _xAxisTicks;

        public PeakOffPeakGraph()
        {
            InitializeComponent();

            _peakHours = new List<PeakCell>();

            DrawGraphOutline();

            _focusCell = new FocusCell();
            // A span of 0 is passed here, which resolves to start 0 and span 1, so the focus cell
            // covers exactly column 0.
            SetColumnAndSpan(_focusCell, 0, 0);

            PeakGraph.Children.Add(_focusCell);
        }

        /// <summary>
        ///   Flags if the X-Axis should be displayed in the graph.
        /// </summary>
        public bool DisplayXAxis
        {
            get { return (bool)GetValue(DisplayXAxisProperty); }
            set { SetValue(DisplayXAxisProperty, value); }
        }

        /// <summary>
        /// Each 'hour' should be represented as a boolean of whether it is peak or off peak
        /// </summary>
        public IList<bool> PeakHours
        {
            set { SetValue(PeakHoursProperty, value); }
            get { return (IList<bool>)GetValue(PeakHoursProperty); }
        }

        /// <summary>
        /// This method is called when PeakHours property is set.  It draws the peak hours 
        /// from the collection of 24 bool thats been passed.  This method also draws the 
        /// X axis at the bottom of the graph if DisplayXAxis is true.  The x axis is labelled
        /// every three hours from 03:00 to 21:00
        /// </summary>
        private void DrawPeakHours()
        {
            if (PeakHours == null)
            {
                return;
            }

            // Old labels are removed first, because DrawXAxisLabels adds a new set on every
            // redraw.
            if (_xAxisTicks != null)
            {
                foreach (Label xAxisTick in _xAxisTicks)
                {
                    PeakGraph.Children.Remove(xAxisTick);
                }
            }

            if (DisplayXAxis)
            {
                XAxis0.Visibility = Visibility.Visible;
                XAxis24.Visibility = Visibility.Visible;

                DrawXAxisLabels();
            }
            else
            {
                XAxis0.Visibility = Visibility.Hidden;
                XAxis24.Visibility = Visibility.Hidden;
            }

            // Remove all the Peak/Off Peak Hours
            foreach (PeakCell peakHour in _peakHours)
            {
                PeakGraph.Children.Remove(peakHour);
            }
            _peakHours.Clear();

            var startPeakHour = -1;

            // The list is expected to have one entry for each of the 24 columns. More entries
            // would produce spans past the grid, and fewer would make later indexing by column
            // fail.
            for (var i = 0; i < PeakHours.Count; i++)
            {
                // If we're starting a peak hour and there isn't one currently in progress
                if (PeakHours[i] && startPeakHour == -1)
                {
                    startPeakHour = i;
                }
                else if (!PeakHours[i])
                {
                    // A run ends at the first false hour. For example, with hours 2 to 4 true and
                    // hour 5 false, the cell covers column 2 with span 3.
                    if (startPeakHour != -1)
                    {
                        var peakHour = new PeakCell();

                        SetColumnAndSpan(peakHour, startPeakHour, i - 1);
                        _peakHours.Add(peakHour);
                    }

                    startPeakHour = -1;
                }
            }

            // Handle the "midnight crossover" if there is a peak hour in progress at midnight
            if (startPeakHour != -1)
            {
                var peakHour = new PeakCell();

                SetColumnAndSpan(peakHour, startPeakHour, 23);
                _peakHours.Add(peakHour);
            }

            // Add all the Peak/Off Peak Hours
            foreach (PeakCell peakHour in _peakHours)
            {
                PeakGraph.Children.Add(peakHour);
            }

            var column = Grid.GetColumn(_focusCell);

            // Update the focus cell, since we may have changed the position of the peak hours
            PeakGraph.Children.Remove(_focusCell);
            // This fails if the list is shorter than the focus column.
            _focusCell.CellSet = PeakHours[column];
            PeakGraph.Children.Add(_focusCell);

        }

        /// <summary>
        /// This method draws labels along the bottom of the graph, these labels are just for 
        /// representation to represent to time of day the graph represents.
        /// </summary>
        private void DrawXAxisLabels()
        {
            _xAxisTicks = new List<Label>();

            // Produces labels 03:00 to 21:00 in steps of 3. Each label spans 4 columns starting at
            // i - 2, so it is centred on the boundary before column i. For example, 03:00 covers
            // columns 1 to 4.
            for (var i = 3; i < 23; i += 3)
            {
                var label = new Label
                                {
                                    Content = string.Format(CultureInfo.InvariantCulture, "{0}:00", i.ToString("00", CultureInfo.InvariantCulture)),
                                    HorizontalAlignment = HorizontalAlignment.Center
                                };

                Grid.SetColumn(label, i - 2);
                Grid.SetColumnSpan(label, 4);
                Grid.SetRow(label, 2);

                PeakGraph.Children.Add(label);
                _xAxisTicks.Add(label);
            }
        }

        /// <summary>
        /// This method draws the outline for
        /// the graph for both the peak and off peak
        /// so that it looks like a grid.
        /// </summary>
        private void DrawGraphOutline()
        {
            // Draws dashed lines for i = 2, 5, ..., 20. Each line is centred over a 2-column span,
            // so it lands on the boundary before column i + 1, matching the labels.
            for (var i = 2; i < 23; i += 3)
            {
                var rectangle = new Rectangle
                                {
                                    Width = 1,
                                    HorizontalAlignment = HorizontalAlignment.Center,
                                    StrokeDashArray = new DoubleCollection { 2, 3 },
                                    Stroke = new SolidColorBrush(Colors.DarkGray)
                                };

                Grid.SetColumn(rectangle, i);
                Grid.SetColumnSpan(rectangle, 2);
                Grid.SetRow(rectangle, 0);

                PeakGraph.Children.Add(rectangle);
            }
        }

        /// <summary>
        /// This takes a position of the mouse and determines what column in 
        /// the graph the mouse is currently in.
        /// </summary>
        /// <param name="relativePosition">The point in relation to top left of the graph.</param>
        /// <returns>The column the mouse position is currently within.</returns>
        private int ColumnMouseIsIn(Point relativePosition)
        {
            // Walks the column widths until the accumulated width passes X. A position at or past
            // the right edge returns 24, which is one past the last column.
            var width = 0.0;
            var column = 0;
            foreach (ColumnDefinition columnDefinition in PeakGraph.ColumnDefinitions)
            {
                width += columnDefinition.ActualWidth;

                if(relativePosition.X < width)
                {
                    break;
                }
                column++;
            }

            return column;
        }

        /// <summary>
        /// This method sets the span of the element passed in for the number of columns.  This method accounted
        /// for when the drag start position is greater than the end position
        /// </summary>
        /// <param name="element">DependencyObject to drawn</param>
        /// <param name="startingPosition">Starting column position of the object</param>
        /// <param name="endPosition">End column position of the object</param>
        private static void SetColumnAndSpan(UIElement element, int startingPosition, int endPosition)
        {
            var column = startingPosition;
            // The span is inclusive of both ends. Reversed ends are swapped so that dragging
            // leftward works; for example, 7 to 4 gives column 4, span 4.
            var columnAdjustment = (endPosition - startingPosition) + 1;
            if (endPosition < startingPosition)
            {
                column = endPosition;
                columnAdjustment = (startingPosition - endPosition) + 1;
            }

            Grid.SetColumn(element, column);
            Grid.SetColumnSpan(element, columnAdjustment);
        }

        /// <summary>
        /// When the mouse is pressed a drag is started from the column
        /// under the mouse, and a drag cell is shown that will set the
        /// hours to the opposite of the starting cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeakGraphPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (PeakHours == null)
            {
                return;
            }

            // Mouse capture keeps move and up events arriving while the pointer is outside the
            // graph.
            PeakGraph.CaptureMouse();

            _dragStartingColumnPosition = ColumnMouseIsIn(e.MouseDevice.GetPosition(PeakGraph));
            _dragStartingColumnPosition = Math.Min(_dragStartingColumnPosition, 23);
            
            PeakGraph.Focus();
            Grid.SetColumn(_focusCell, _dragStartingColumnPosition);

            // The start column is clamped, since a press at the far right edge can return 24 and
            // would go past the list.
            _dragCell = new DragCell { AddingHours = !PeakHours[_dragStartingColumnPosition] };
            SetColumnAndSpan(_dragCell, _dragStartingColumnPosition, _dragStartingColumnPosition);

            PeakGraph.Children.Add(_dragCell);
        }

        /// <summary>
        /// When the mouse is release a the drag is finished, therefore this method
        /// reverses peak and off peak hours using the drag cell as the starting 
        /// and ending point.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeakGraphPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_dragCell == null)
            {
                return;
            }

            var dragEndingColumn = ColumnMouseIsIn(e.MouseDevice.GetPosition(PeakGraph));
            // Clamped because ColumnMouseIsIn can return 24 past the right edge.
            dragEndingColumn = Math.Min(dragEndingColumn, 23);

            PeakGraph.ReleaseMouseCapture();

            PeakGraph.Children.Remove(_dragCell);

            var startingPosition = Math.Min(_dragStartingColumnPosition, dragEndingColumn);
            var endPosition = Math.Max(_dragStartingColumnPosition, dragEndingColumn);

            for (var i = startingPosition; i <= endPosition; i++)
            {
                // This edits the bound list in place, so the owner of the list sees the change
                // without the property being set again.
                PeakHours[i] = _dragCell.AddingHours;
            }

            // _dragCell is cleared before redrawing, so stray mouse moves stop updating the
            // preview.
            _dragCell = null;

            DrawPeakHours();
        }

        /// <summary>
        /// This method draws the drag cell overlay onto the control so the 
        /// user knows what selection they have made and what peak hours
        /// it will affect if they let go of the mouse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeakGraphPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_dragCell == null)
            {
                return;
            }

            var column = ColumnMouseIsIn(e.MouseDevice.GetPosition(PeakGraph));

            // The preview is not clamped, so it may reach a 25th column until release.
            SetColumnAndSpan(_dragCell, _dragStartingColumnPosition, column);
        }

        private void PeakGraphPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape discards the preview only. Mouse capture is kept until the button is
                // released, and that release is then ignored because _dragCell is null.
                if (_dragCell != null)
                {
                    PeakGraph.Children.Remove(_dragCell);
                    _dragCell = null;
                }
            }
            else if (e.Key == Key.Left)
            {
                var column = Grid.GetColumn(_focusCell);

                if (column > 0)
                {
                    Grid.SetColumn(_focusCell, column - 1);
                }

                // The focus cell moves by one column, and its style is refreshed from the new
                // hour. At column 0 this still re-reads the hour.
                _focusCell.CellSet = PeakHours[Grid.GetColumn(_focusCell)];
            }
            else if (e.Key == Key.Right)
            {
                var column = Grid.GetColumn(_focusCell);

                if (column < 23)
                {
                    Grid.SetColumn(_focusCell, column + 1);
                    _focusCell.CellSet = PeakHours[Grid.GetColumn(_focusCell)];
                }
            }
            else if (e.Key == Key.Space)
            {
                var column = Grid.GetColumn(_focusCell);
                // Space toggles the focused hour, then redraws the runs.
                PeakHours[column] = !PeakHours[column];
                DrawPeakHours();
            }
        }

        /// <summary>
        /// This method is called when the graph gets the keyboard focus.
        /// once focus is received the control can handle spacing 
        /// to change the cells, this method changes the layout of the 
        /// cell to let the user know that the control has focus.
        /// </summary>
        /// <param name="sender">The control that received focus</param>
        /// <param name="e">Event args that aren't used</param>
        private void PeakGraphGotFocus(object sender, RoutedEventArgs e)
        {
            _focusCell.ParentControlFocused = true;
        }

        /// <summary>
        /// This method is called when the graph loses the keyboard focus.
        /// once the focus is lost the control will no longer handle spacing 
        /// to change the cell the mouse is on.  This method changes the 
        /// layout of the cell to let the user know that the control doesn't
        /// have focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeakGraphLostFocus(object sender, RoutedEventArgs e)
        {
            _focusCell.ParentControlFocused = false;
        }

        private void PeakGraphLoaded(object sender, RoutedEventArgs e)
        {
            // Redraws at load, since DisplayXAxis may have been set after PeakHours.
            DrawPeakHours();
        }
    }
}
