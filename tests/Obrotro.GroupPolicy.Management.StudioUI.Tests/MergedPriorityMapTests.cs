/*
 * Tests MergedPriorityMap, which turns a position in the merged list of user and computer policies
 * back into each side's own priority. The Increment calls add the merged entries in order, each
 * counted for the user side, the computer side or both.
 */
using System.Linq;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Xunit;

namespace Obrotro.GroupPolicy.Management.StudioUI.Tests
{
    public class MergedPriorityMapTests
    {
        [Fact]
        public void MergeOrderGivesEachSideItsOwnPriority()
        {
            // Merge order: user-only, machine-only, a policy on both sides.
            var map = new MergedPriorityMap();
            map.IncrementUser();
            map.IncrementComputer();
            map.IncrementBoth();

            // Merged 2 is computer-only and maps to user 2, the priority the next user entry
            // takes; merged 4, one past the three entries, maps to 3 on both sides.
            Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { 1, 2, 3, 4 }.Select(map.GetUserPriority));
            Assert.Equal(new[] { 1, 1, 2, 3 }, new[] { 1, 2, 3, 4 }.Select(map.GetComputerPriority));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(-3)]
        [InlineData(4)]
        public void PrioritiesOutsideTheMergeComeBackUnchanged(int mergedPriority)
        {
            var map = new MergedPriorityMap();
            map.IncrementUser();
            map.IncrementComputer();

            // With two entries, 0 and -3 fall below the merge and 4 lies two past its end, so each
            // comes back as given.
            Assert.Equal(mergedPriority, map.GetUserPriority(mergedPriority));
            Assert.Equal(mergedPriority, map.GetComputerPriority(mergedPriority));
        }
    }
}
