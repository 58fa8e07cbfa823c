using System;

namespace Obrotro.Console.Common.Csv
{
    /// <summary>
    /// Thrown by CsvTable.AddRow for a row the table already holds.
    /// </summary>
    [Serializable]
    public class DuplicateRowException : Exception
    {
        public DuplicateRowException(string message)
            : base(message)
        {
        }
    }
}
