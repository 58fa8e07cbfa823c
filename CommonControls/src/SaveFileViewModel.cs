/*
 * Holds the options and chosen file name for a save-file prompt, defaulting to adding the
 * extension and requiring the path to exist.
 */
using System;

namespace Obrotro.Console.CommonControls
{
    public class SaveFileViewModel
    {
		public SaveFileViewModel()
		{
			AddExtension = true;
			CheckPathExists = true;
		}

		public Boolean AddExtension { get; set; }
		public Boolean CheckPathExists { get; set; }
        public string DefaultExt { get; set; }
        public string Filter { get; set; }
        public string FileName { get; set; }
    }
}
