using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.IdlePoolGraphs.CustomControls
{
    /// <summary>
    /// This cell represents time slot which should be on peak 
    /// </summary>
    public class PeakCell : Control
    {
        /// <summary>
        /// Placed over a run of consecutive peak hours. One cell can span many columns.
        /// </summary>
        public PeakCell()
        {

        }
    }
}
