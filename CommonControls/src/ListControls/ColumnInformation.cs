using System;
using System.Windows.Controls;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// A grid view column with whether it is shown, and the sizes used while columns are resized.
    /// </summary>
    public class ColumnInformation : ModelBase
    {
        public ColumnInformation(GridViewColumn column)
            : this(column, false)
        {
        }

        public ColumnInformation(GridViewColumn column, bool defaultColumn)
        {
            Column = column;
            DefaultColumn = defaultColumn;
        }

        public GridViewColumn Column { get; private set; }

        public bool DefaultColumn { get; private set; }

        public double OriginalSize { get; set; }

        public double ProportionOfTotalWidth { get; set; }

        /// <summary>
        /// Raises IsDisplayChanged only when the value changes.
        /// </summary>
        public bool IsDisplayed
        {
            get { return PropertyBag.Get(() => IsDisplayed); }
            set
            {
                if (PropertyBag.Set(() => IsDisplayed, value))
                {
                    var handler = IsDisplayChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler IsDisplayChanged;
    }
}
