/*
 * Sorts items into relative-date buckets (today, yesterday, each earlier day of the current week,
 * one to five weeks back, one to three months back, older) and builds one header object per
 * bucket. GetHeaders creates every possible header with a rising search index and computes the
 * bucket boundaries from the current clock and culture. It then reads each item's date through the
 * caller's function, hands the item and its header to the caller's callback, and returns only the
 * headers that were used. Headers sort by that search index through CompareToInternal, so older
 * buckets order before newer ones and the weekdays follow the culture's first day of week.
 */
namespace Obrotro.Console.CommonControls.ListControls
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System;
    using System.Threading;
    using Obrotro.Console.CommonControls.Properties;
    using Microsoft.Practices.Unity;

    public class TimeGroupHeader<T> : GroupHeader<T>
    {
        /// <summary>
        /// Every call creates fresh header objects, so headers from separate calls are distinct. An
        /// empty item list yields an empty set, and the date function and the callback each run
        /// once per item.
        /// </summary>
        public static HashSet<TimeGroupHeader<T>> GetHeaders(IUnityContainer container, IList<ICanBeGrouped> items, Expression<Func<T, object>> property, Func<ICanBeGrouped, DateTime> getDateFunc, Action<TimeGroupHeader<T>, ICanBeGrouped> addGroupToItem)
        {
            // Keyed by DayOfWeek so the bucketing loop can take a header straight from an item's
            // date.
            var weekdays = new Dictionary<DayOfWeek, TimeGroupHeader<T>>();
            var searchIndex = 1;
            // The post-increment gives this first header index 1 and leaves the counter one past
            // each header created, so the month and week buckets take 1 to 9 from oldest to
            // newest.
            var older = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_Older_Group, property, searchIndex++);
            var threeMonthsAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_ThreeMonthsAgo_Group, property, searchIndex++);
            var twoMonthsAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_TwoMonthsAgo_Group, property, searchIndex++);
            var lastMonth = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_LastMonth_Group, property, searchIndex++);
            var fiveWeeksAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_FiveWeeksAgo_Group, property, searchIndex++);
            var fourWeeksAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_FourWeeksAgo_Group, property, searchIndex++);
            var threeWeeksAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_ThreeWeeksAgo_Group, property, searchIndex++);
            var twoWeeksAgo = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_TwoWeeksAgo_Group, property, searchIndex++);
            var lastWeek = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_LastWeek_Group, property, searchIndex++);

            // Enum.GetValues returns Sunday to Saturday in value order, so a position in this
            // array equals the DayOfWeek value. The loop starts at the culture's first day and
            // wraps past Saturday to Sunday, so all seven days get headers in culture order. With
            // Monday first, Monday to Saturday take indices 10 to 15 and Sunday takes 16.
            var days = Enum.GetValues(typeof(DayOfWeek));
            var firstDayOfWeek = FirstDayOfWeek();
            var currentDayOfWeek = (int)firstDayOfWeek;
            for (var i = 0; i < days.Length; i++)
            {
                if (currentDayOfWeek >= days.Length)
                {
                    currentDayOfWeek = 0;
                }
                var dayOfWeek = (DayOfWeek)days.GetValue(currentDayOfWeek);
                weekdays[dayOfWeek] = new TimeGroupHeader<T>(container, LocalisedDayOfWeek(dayOfWeek), property, searchIndex++);
                currentDayOfWeek++;
            }

            var yesterday = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_Yesterday_Group, property, searchIndex++);
            // No increment here, so today keeps the highest index (18 in the Monday example), one
            // past yesterday's 17.
            var today = new TimeGroupHeader<T>(container, ControlResources.TimeGroupHeader_Today_Group, property, searchIndex);
            var result = new HashSet<TimeGroupHeader<T>>();

            // All boundaries are midnights and every test below is a strict greater-than, so an
            // item stamped exactly at a boundary falls into the older bucket. Dates in the future
            // pass the first test and land in today.
            var endOfToday = DateTime.Now.Date;
            var endOfYesterday = endOfToday.AddDays(-1);
            // Subtracting the day of the month lands on midnight of the previous month's last day;
            // with today 10 June this is 31 May 00:00. Each earlier month boundary is one
            // AddMonths step back, which clamps the day to the target month's length, giving 30
            // April and then 30 March.
            var endOfThisMonth = endOfToday - TimeSpan.FromDays(DateTime.Now.Date.Day);
            var endOfLastMonth = endOfThisMonth.AddMonths(-1);
            var endOfTwoMonthsAgo = endOfLastMonth.AddMonths(-1);
            var endOfThreeMonthsAgo = endOfTwoMonthsAgo.AddMonths(-1);
            // Midnight of the first day of the current week in the thread's culture; each week
            // boundary below is a whole number of weeks before it.
            var endOfEndOfWeek = StartOfWeek();
            var endOfLastWeek = endOfEndOfWeek.AddDays(-7);
            var endOfTwoWeeksAgo = endOfLastWeek.AddDays(-7);
            var endOfThreeWeeksAgo = endOfTwoWeeksAgo.AddDays(-7);
            var endOfFourWeeksAgo = endOfThreeWeeksAgo.AddDays(-7);

            foreach (var item in items)
            {
                var date = getDateFunc(item);

                TimeGroupHeader<T> target;

                // Tests run from newest to oldest and the first match wins, so each item gets
                // exactly one header.
                if (date > endOfToday)
                {
                    target = today;
                }
                else if (date > endOfYesterday)
                {
                    target = yesterday;
                }
                else if (date > endOfEndOfWeek)
                {
                    // Today and yesterday are claimed above, so these headers only collect earlier
                    // days of the current week, keyed by the item's own weekday.
                    target = weekdays[date.DayOfWeek];
                }
                else if (date > endOfLastWeek)
                {
                    target = lastWeek;
                }
                else if (date > endOfTwoWeeksAgo)
                {
                    target = twoWeeksAgo;
                }
                else if (date > endOfThreeWeeksAgo)
                {
                    target = threeWeeksAgo;
                }
                else if (date > endOfThisMonth)
                {
		            // Reached only when this month's boundary lies more than three weeks before
		            // the start of the current week, which happens late in the month. Earlier in
		            // the month those dates fail the test above and go to the month buckets,
		            // leaving the four- and five-weeks headers unused.
		            if (date > endOfFourWeeksAgo)
		            {
			            target = fourWeeksAgo;
		            }
		            else
		            {
			            target = fiveWeeksAgo;
		            }
                }
                else if (date > endOfLastMonth)
                {
                    target = lastMonth;
                }
                else if (date > endOfTwoMonthsAgo)
                {
                    target = twoMonthsAgo;
                }
                else if (date > endOfThreeMonthsAgo)
                {
                    target = threeMonthsAgo;
                }
                else
                {
                    target = older;
                }

                // The caller's callback attaches the item to its header; the set then keeps that
                // header, so only buckets that received items are returned.
                addGroupToItem(target, item);
                result.Add(target);
            }

            return result;
        }

        /// <summary>
        /// Maps each DayOfWeek to its resource string; any value outside the seven defined days
        /// gets the unknown-day text.
        /// </summary>
        private static string LocalisedDayOfWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return ControlResources.TimeGroupHeader_Sunday_Group;
                case DayOfWeek.Monday:
                    return ControlResources.TimeGroupHeader_Monday_Group;
                case DayOfWeek.Tuesday:
                    return ControlResources.TimeGroupHeader_Tuesday_Group;
                case DayOfWeek.Wednesday:
                    return ControlResources.TimeGroupHeader_Wednesday_Group;
                case DayOfWeek.Thursday:
                    return ControlResources.TimeGroupHeader_Thursday_Group;
                case DayOfWeek.Friday:
                    return ControlResources.TimeGroupHeader_Friday_Group;
                case DayOfWeek.Saturday:
                    return ControlResources.TimeGroupHeader_Saturday_Group;
            }
            return ControlResources.TimeGroupHeader_UnknownDay_Group;
        }

        /// <summary>
        /// Fixed at construction and used only as the sort key in CompareToInternal; a higher value
        /// means a more recent bucket.
        /// </summary>
        public int SearchIndex { get; private set; }

        /// <summary>
        /// Reads the current thread's culture on each call, so both the weekday order in GetHeaders
        /// and the week start follow whatever culture is set on the calling thread.
        /// </summary>
        private static DayOfWeek FirstDayOfWeek()
        {
            var cultureInfo = Thread.CurrentThread.CurrentCulture;
            return cultureInfo.DateTimeFormat.FirstDayOfWeek;
        }

        /// <summary>
        /// Counts the days back from today to the culture's first day; adding 7 before the modulo
        /// keeps the result in 0 to 6. With Monday first (1) and today Thursday (4), (4 - 1 + 7) %
        /// 7 = 3, so the week starts on Monday at midnight; on the first day itself the result is 0
        /// and the week starts today.
        /// </summary>
        private static DateTime StartOfWeek()
        {
            var firstDayOfWeek = FirstDayOfWeek();
            var daysSinceStart = ((int)DateTime.Today.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
            return DateTime.Today.AddDays(-daysSinceStart);
        }
    
        /// <summary>
        /// Protected, so headers come from GetHeaders or a derived class; the display name and
        /// property are passed on to the base.
        /// </summary>
        protected TimeGroupHeader(IUnityContainer container, string displayName, Expression<Func<T, object>> property, int searchIndex)
            : base(container, displayName, property)
        {
            this.SearchIndex = searchIndex;
        }

        /// <summary>
        /// Orders headers by search index, oldest bucket first. Any value that is not a
        /// TimeGroupHeader of the same T, including null, gives -1, so this header sorts before it.
        /// </summary>
        protected override int CompareToInternal(object value)
        {
            var o = value as TimeGroupHeader<T>;
            if (o != null)
            {
                return this.SearchIndex.CompareTo(o.SearchIndex);
            }
            return -1;
        }

    }
}
