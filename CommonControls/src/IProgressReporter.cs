namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Lets an operation running behind a progress window report its progress.
    /// </summary>
    public interface IProgressReporter
    {
        string Title { get; set; }

        string DescriptionContents { get; set; }

        bool IsIndeterminate { get; set; }

        double ProgressMaximum { get; set; }

        double ProgressValue { get; set; }
    }
}
