using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.Common.Properties;

namespace Obrotro.Console.Common.Csv
{
    /// <summary>
    /// Rows keep their insertion order. Subclasses that use the protected constructor must call
    /// SetHeaders once before adding any rows.
    /// </summary>
    public class CsvTable
    {
        private readonly IList<IDictionary<string, string>> _rows = new List<IDictionary<string, string>>();

        protected CsvTable()
        {
            /* do nothing */
        }

        public CsvTable(params string[] columnHeaders) : this((IEnumerable<string>) columnHeaders)
        {

        }

        public CsvTable(IEnumerable<string> columnHeaders)
        {
            if (columnHeaders == null)
            {
                throw new ArgumentNullException("columnHeaders");
            }
            // Copied to a list, so later changes to the caller's sequence do not affect the table.
            var headers = columnHeaders.ToList();
            if (headers.Count() == 0)
            {
                throw new ArgumentException("The column headers must have content", "columnHeaders");
            }

            ColumnHeaders = headers;
        }

        public IEnumerable<string> ColumnHeaders { get; private set; }

        public IEnumerable<IDictionary<string, string>> Rows { get { return _rows; } }

        /// <summary>
        /// Add a row into a validated table. Note that this
        /// will fail if we haven't validated the ColumnHeaders.
        /// </summary>
        /// <param name="row">The CSV row to add</param>
        public void AddRow(IDictionary<string, string> row)
        {
            if(ColumnHeaders == null)
            {
                throw new InvalidOperationException("Cannot add rows without defining headers");
            }

            // Checked before adding, so a rejected row leaves the table unchanged.
            if(IsDuplicate(row))
            {
                throw new DuplicateRowException("This table already contains a unique row of this index");
            }

            _rows.Add(row);
        }

        /// <summary>
        /// Add a collection of rows into a validated table. Note that this
        /// will fail if we haven't validated the ColumnHeaders.
        /// </summary>
        /// <param name="rows">The CSV rows to add</param>
        public void AddRowRange(IEnumerable<IDictionary<string, string>> rows)
        {
            if(ColumnHeaders == null)
            {
                throw new InvalidOperationException("Cannot add rows without defining headers");
            }

            // Rows are added one at a time. If one is a duplicate, the rows before it stay in the
            // table.
            foreach(var row in rows)
            {
                AddRow(row);
            }            
        }

        /// <summary>
        /// Check if the parameter row contradicts the criteria
        /// which defines unique rows in this table.
        /// </summary>
        /// <param name="row">The CSV row to check</param>
        /// <returns>True if the row contradicts the unique row criteria</returns>
        public virtual bool IsDuplicate(IDictionary<string, string> row)
        {
            // Contains uses the row's Equals. Unless the dictionary type overrides that, only the
            // same instance counts as a duplicate. Override this method to judge uniqueness by
            // column values.
            return Rows.Contains(row);
        }

        /// <summary>
        /// Validates the parameter column headers against
        /// the ones required in this CSV Table.
        /// </summary>
        /// <param name="columnHeaders">The column headers to validate</param>
        public virtual void ValidateColumnHeaders(IList<string> columnHeaders)
        {
            if (columnHeaders == null)
            {
                throw new ArgumentNullException("columnHeaders");
            }

            if(!ListUtilities.ContentsAreEqual(columnHeaders, ColumnHeaders.ToList()))
            {
                throw new InvalidColumnHeadersException(CommonResources.Error_IncorrectColumnHeaders);
            }
        }

        protected void SetHeaders(IEnumerable<string> columnHeaders)
        {
            if(ColumnHeaders != null)
            {
                throw new InvalidOperationException("Cannot set headers multiple times");
            }
            // Stored without copying, unlike in the public constructor, so the caller's sequence
            // is read every time ColumnHeaders is enumerated.
            ColumnHeaders = columnHeaders;
        }
    }
}
