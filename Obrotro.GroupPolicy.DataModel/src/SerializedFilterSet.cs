/*
 * Converts a FilterSet into a compact data contract record, copying its id, name, settings and
 * priority and turning each filter into a SerializedFilter. Optional values are left at their
 * defaults so that the serializer omits them.
 */
namespace Obrotro.GroupPolicy.DataModel
{
    using System.Linq;
    using System.Runtime.Serialization;

    [DataContract(Name = "FS")]
    internal class SerializedFilterSet
    {
        public SerializedFilterSet()
        { }

        public SerializedFilterSet(FilterSet fs)
        {
            this.Id = fs.Id;
            this.Name = fs.Name;
            // The flag is stored inverted, so an enabled set yields false, the default, and "E" is
            // left out of the output.
            this.Disabled = !fs.Enabled;
            this.Settings = fs.SerializedSettings;
            this.MergedPriority = fs.MergedPriority;

            // An empty description stays null, so "D" is omitted rather than written as an empty
            // string.
            if (!string.IsNullOrEmpty(fs.Description)) 
            {
                this.Description = fs.Description;
            }

            // With no filters the array stays null and "Fs" is omitted.
            if (fs.Filters.Any())
            {
                this.Filters = fs.Filters.Select(f => new SerializedFilter(f)).ToArray();
            }
        }
        
        [DataMember(Name = "I")]
        public System.Guid Id { get; set; }

        [DataMember(Name = "N")]
        public string Name { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public bool Disabled { get; set; }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "Fs", EmitDefaultValue = false)]
        public SerializedFilter[] Filters { get; set; }

        [DataMember(Name = "Ss")]
        public SerializedSetting[] Settings { get; set; }

        [DataMember(Name = "Mp")]
        public int MergedPriority { get; set; }
    }
}
