/*
 * Holds a single settable path string, with no change notification.
 */
namespace Obrotro.Console.CommonControls
{
    public class FolderBrowserViewModel
    {
        public string SelectedPath { get; set; }
    }
}
