/*
 * Maps a position in the merged policy results back to the user-side and computer-side priority in
 * force at that position. Two parallel lists grow by one entry per merged step, and each Increment
 * call advances only the side or sides it names while the other repeats its last value. Lookups
 * take a 1-based merged priority and return the stored value for either side.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    ///     Track mapping from merged results priority to original measures
    ///     Covered: Priority in Merged policy results; will not cover other place that shows priority 
    /// </summary>
    public class MergedPriorityMap
    {
        private List<int> PriorityMapUser;
        private List<int> PriorityMapComputer;

        /// <summary>
        /// Both lists start at merged position 1 with priority 1, so Last() always has an entry to
        /// read.
        /// </summary>
        public MergedPriorityMap()
        {
            PriorityMapUser = new List<int>();
            PriorityMapUser.Add(1);
            PriorityMapComputer = new List<int>();
            PriorityMapComputer.Add(1);
        }

        public void IncrementComputer()
        {
            // The user side repeats its previous value. For example, after the constructor and
            // IncrementComputer, user is [1,1] and computer is [1,2].
            PriorityMapUser.Add(PriorityMapUser.Last());
            PriorityMapComputer.Add(PriorityMapComputer.Last() + 1);
        }

        public void IncrementUser()
        {
            PriorityMapUser.Add(PriorityMapUser.Last() + 1);
            PriorityMapComputer.Add(PriorityMapComputer.Last());
        }

        public void IncrementBoth()
        {
            PriorityMapUser.Add(PriorityMapUser.Last() + 1);
            PriorityMapComputer.Add(PriorityMapComputer.Last() + 1);
        }

        /// <summary>
        /// If IncrementUser follows the example above, user is [1,1,2], so GetUserPriority(2)
        /// returns 1 and GetUserPriority(3) returns 2.
        /// </summary>
        public int GetUserPriority(int mergedPriority)
        {
            // A position outside 1..Count, including zero or a negative value, is returned
            // unchanged.
            if (mergedPriority > PriorityMapUser.Count || mergedPriority <= 0)
                return mergedPriority;
            return PriorityMapUser[mergedPriority - 1];
        }
        public int GetComputerPriority(int mergedPriority)
        {
            if (mergedPriority > PriorityMapComputer.Count || mergedPriority <= 0)
                return mergedPriority;
            return PriorityMapComputer[mergedPriority - 1];
        }
    }
}
