/*
 * Writes text to temporary files or folders and opens them through the shell, or saves text to a
 * file the user picks in a save-file prompt. The message dialog and dialog host are resolved from
 * the Unity container on each read rather than cached, so ExportTextFile shows its prompt through
 * whichever host is registered at that moment. ContentToTemporaryFile returns a path that
 * ShowTextFile can open, and ExportTextFile hands the actual write to SaveTextFile. Every file is
 * written as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;
using Obrotro.Console.Common.Properties;
using System.Linq;

namespace Obrotro.Console.CommonControls.Services
{
    internal class TextFileService : ITextFileService
    {
        private IUnityContainer Container { get; set; }

        private IMessageDialog MessageDialog
        {
            get { return Container.Resolve<IMessageDialog>(); }
        }

        private IDialogHost DialogHost
        {
            get { return Container.Resolve<IDialogHost>(); }
        }

        /// <summary>
        /// Creates a new instance of <see cref="TextFileService"/>.
        /// </summary>
        public TextFileService(IUnityContainer container)
        {
            Container = container;
        }

        /// <summary>
        /// Writes the content to a temporary file and returns the fully qualified file name to this file
        /// </summary>
        public string ContentToTemporaryFile(IEnumerable<string> content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }
            // Any() enumerates the sequence once here and the loop below enumerates it again, so a
            // lazily produced sequence is evaluated twice.
            if (!content.Any())
            {
                throw new ArgumentException("No content provided for temporary file");
            }

            // Build content
            StringBuilder contentText = new StringBuilder();
            foreach (string s in content)
            {
                // Each entry becomes one line and the last one is also terminated, so entries a
                // and b give a, newline, b, newline.
                contentText.Append(s);
                contentText.Append(Environment.NewLine);
            }

            // Open the file
            string fullPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(fullPath, contentText.ToString(), Encoding.UTF8);

            return fullPath;
        }

        /// <summary>
        /// Shows the specified text file
        /// </summary>
        public void ShowTextFile(string textFile)
        {
            // An empty path is rejected with ArgumentNullException as well as a null one.
            if (String.IsNullOrEmpty(textFile))
            {
                throw new ArgumentNullException("textFile");
            }

            // With shell execution the file is opened by the program associated with its extension
            // instead of being started as an executable.
            System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = textFile,
                UseShellExecute = true
            };
            System.Diagnostics.Process.Start(processInfo);
        }

        /// <summary>
        /// Shows the specified text files in a folder
        /// </summary>
        public void ShowFolder(string operation, IEnumerable<FileNameAndContentModel> files)
        {
            string tempPath = Path.GetTempPath();
            DateTime now = DateTime.Now;
            // The date and time fields are not zero-padded and the finest unit is the second, so
            // two calls with the same operation within one second reuse one folder and overwrite
            // files that have the same names.
            string folderName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}-{3}-{4}-{5}-{6}",
                operation, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            string fullPath = Path.Combine(tempPath, folderName);
            Directory.CreateDirectory(fullPath);

            foreach (var fileToSave in files)
            {
                var fileName = Path.Combine(fullPath, fileToSave.FileName);
                File.WriteAllText(fileName, fileToSave.Content, Encoding.UTF8);
            }

            System.Diagnostics.Process.Start(fullPath);
        }

        public void SaveTextFile(string fileName, string textFile)
        {
            File.WriteAllText(fileName, textFile, Encoding.UTF8);
        }

        /// <summary>
        /// Exports the specified text file to an arbitary file name selected by the user
        /// </summary>
        public bool ExportTextFile(string textFile)
        {
            var exportFileView = new SaveFileViewModel
            {
                DefaultExt = "txt",
                CheckPathExists = true,
                AddExtension = true,
                Filter = CommonResources.FileFilter_TxtFiles
            };
            // The file is written only when the prompt returns true, and FileName is read from the
            // view model after the prompt returns.
            var dialogResult = MessageDialog.Show(DialogHost, exportFileView);
            if (dialogResult)
            {
                SaveTextFile(exportFileView.FileName, textFile);
                return true;
            }

            return false;
        }
    }
}
