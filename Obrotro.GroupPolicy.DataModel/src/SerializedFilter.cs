/*
 * Flattens a FilterNode into a serializable record of filter name, definition name and metadata
 * text, stored under short contract names.
 */
namespace Obrotro.GroupPolicy.DataModel
{
    using System.Runtime.Serialization;

    [DataContract(Name = "F")]
    internal class SerializedFilter
    {
        public SerializedFilter()
        { }

        /// <summary>
        /// f, f.Filter and f.Definition must all be non-null.
        /// </summary>
        public SerializedFilter(FilterNode f)
        {
            this.Name = f.Filter.Name;
            this.Type = f.Definition.Name;
            this.Data = f.MetadataText;
        }

        [DataMember(Name = "N")]
        public string Name { get; set; }

        [DataMember(Name = "T")]
        public string Type { get; set; }

        [DataMember(Name = "D")]
        public string Data { get; set; }
    }
}
