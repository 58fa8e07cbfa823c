/*
 * Declares text-file operations: writing lines to a temporary file, opening a file or a folder of
 * named files, saving, and exporting with a bool result.
 */
using System.Collections.Generic;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Writes, shows and exports text files.
    /// </summary>
    public interface ITextFileService
    {
        string ContentToTemporaryFile(IEnumerable<string> content);

        void ShowTextFile(string textFile);

        void ShowFolder(string operation, IEnumerable<FileNameAndContentModel> files);

        void SaveTextFile(string fileName, string textFile);

        bool ExportTextFile(string textFile);
    }
}
