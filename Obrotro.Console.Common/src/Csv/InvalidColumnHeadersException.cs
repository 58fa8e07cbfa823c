using System;

namespace Obrotro.Console.Common.Csv
{
    /// <summary>
    /// Thrown by CsvTable.ValidateColumnHeaders when the headers differ from the table's.
    /// </summary>
    [Serializable]
    public class InvalidColumnHeadersException : Exception
    {
        public InvalidColumnHeadersException(string message)
            : base(message)
        {
        }
    }
}
