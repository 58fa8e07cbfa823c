namespace Obrotro.GroupPolicy.Filters
{
    using Obrotro.GroupPolicy.Utilities;

    /// <summary>
    /// A filter of a policy: the condition under which the policy's settings apply.
    /// </summary>
    public interface IFilter
    {
        string Name { get; set; }

        FilterDefinition FilterType { get; }

        Mode Mode { get; set; }

        bool Enabled { get; set; }

        string Comment { get; set; }

        bool IsSameAs(IFilter other);

        void Validate();

        string DescriptionToken();

        string GpoReportDescription { get; }

        string ReportingDescription(bool matched);

        byte[] Serialize();

        void Deserialize(byte[] contents);

        string Synopsis { get; }

        bool Matches(string search);

        bool Overlaps(IFilter other);

        IFilter Clone();

        FABoolean Expression();
    }

    /// <summary>
    /// Whether a matching filter lets the policy apply or keeps it from applying.
    /// </summary>
    public enum Mode
    {
        Deny,
        Allow
    }

    /// <summary>
    /// One filter's outcome as read back from a result token.
    /// </summary>
    public class FilterResult
    {
        public string FilterType { get; set; }

        public Mode Mode { get; set; }

        public bool Matched { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// An attribute a filter definition needs in the policy document.
    /// </summary>
    internal interface IAttribute
    {
        string AttributeName { get; }

        string AttributeType { get; }

        void SaveAttribute(ScriptingLib.IGPFAttribute attr);
    }

    /// <summary>
    /// A control that edits or shows one filter.
    /// </summary>
    public interface IFilterEdit
    {
        IFilter Filter { get; set; }
    }
}
