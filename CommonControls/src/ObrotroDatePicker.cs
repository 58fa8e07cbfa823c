/*
 * A DatePicker bounded by an optional MinimumDate and MaximumDate. Whenever either changes,
 * UpdateDates rebuilds the blackout ranges, limits the calendar display to whole months around the
 * bounds, and clears a selection that falls outside them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    public class ObrotroDatePicker : DatePicker
    {
        #region DependencyProperties

        public static readonly DependencyProperty MinimumDateProperty = DependencyProperty.Register(
            "MinimumDate",
            typeof(DateTime?),
            typeof(ObrotroDatePicker),
            new UIPropertyMetadata(null, DatePropertyChanged));

        public static readonly DependencyProperty MaximumDateProperty = DependencyProperty.Register(
            "MaximumDate",
            typeof(DateTime?),
            typeof(ObrotroDatePicker),
            new UIPropertyMetadata(null, DatePropertyChanged));

        #endregion

        static ObrotroDatePicker()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ObrotroDatePicker), new FrameworkPropertyMetadata(typeof(ObrotroDatePicker)));
        }

        private void UpdateDates()
        {
            // Resets everything first, so a bound that was changed or set back to null leaves no
            // stale blackout range or display limit.
            BlackoutDates.Clear();
            this.DisplayDateStart = null;
            this.DisplayDateEnd = null;

            DateTime min = this.MinimumDate.GetValueOrDefault(DateTime.MinValue);
            if (this.MinimumDate != null)
            {
                // Only the date parts are compared, so a selection on the minimum's own day
                // survives even when the minimum carries a time of day.
                if (this.SelectedDate.HasValue && this.SelectedDate.Value.Date < min.Date)
                    this.SelectedDate = null;
                // Steps back to day 1 of the minimum's month, for example 16 days back from a
                // minimum on the 17th, so that whole month is shown while its earlier days stay
                // blacked out.
                this.DisplayDateStart = min - new TimeSpan(min.Day - 1, 0, 0, 0);
                this.BlackoutDates.Add(new CalendarDateRange(DateTime.MinValue, min.AddDays(-1)));
            }

            DateTime max = this.MaximumDate.GetValueOrDefault(DateTime.MaxValue);
            if (this.MaximumDate != null)
            {
                if (this.SelectedDate.HasValue && this.SelectedDate.Value.Date > max.Date)
                    this.SelectedDate = null;
                // Strips the day and time to reach midnight on day 1 of the maximum's month, then
                // adds a month. For a maximum on the 17th this gives day 1 of the next month, and
                // the line below steps back to the last day of the maximum's month.
                DateTime nextMonth = (max - new TimeSpan(max.Day - 1, max.Hour, max.Minute, max.Second, max.Millisecond)).AddMonths(1);
                this.DisplayDateEnd = nextMonth.AddDays(-1);
                this.BlackoutDates.Add(new CalendarDateRange(max.AddDays(1), DateTime.MaxValue));
            }
        }

        private static void DatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ObrotroDatePicker)d).UpdateDates();
        }

        public DateTime? MinimumDate
        {
            get { return (DateTime?)GetValue(MinimumDateProperty); }
            set { SetValue(MinimumDateProperty, value); }
        }
        public DateTime? MaximumDate
        {
            get { return (DateTime?)GetValue(MaximumDateProperty); }
            set { SetValue(MaximumDateProperty, value); }
        }
    }
}
