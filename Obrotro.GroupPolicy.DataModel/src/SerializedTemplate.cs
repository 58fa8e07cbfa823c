/*
 * Builds a serializable snapshot of a Template, copying its name, settings, modification time and
 * phase. Description and modifier are set only when non-empty. Members marked EmitDefaultValue
 * false drop out of the output when they are null or default.
 */
namespace Obrotro.GroupPolicy.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Obrotro.GroupPolicy.DataModel.Templates;

    [DataContract(Name = "T")]
    internal class SerializedTemplate
    {
        public SerializedTemplate()
        { }

        public SerializedTemplate(Template t)
        {
            this.Name = t.Name;
            this.Settings = t.SerializedSettings;
            this.ModifiedOn = t.ModifiedOn;
            // Phase is stored as the enum's integer value, so renumbering the enum changes how
            // stored data reads back.
            this.Phase = (int)t.Phase;

            if (!string.IsNullOrEmpty(t.Description))
            {
                this.Description = t.Description;
            }

            if(!string.IsNullOrEmpty(t.ModifiedBy))
            {
                this.ModifiedBy = t.ModifiedBy;
            }
        }

        [DataMember(Name = "N")]
        public string Name { get; set; }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string Description { get; set; }
        
        [DataMember(Name = "Ss")]
        public IEnumerable<SerializedSetting> Settings { get; set; }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string PrereqControlType { get; set; }
        
        /// <summary>
        /// A ModifiedOn of DateTime.MinValue, the default, is not written.
        /// </summary>
        [DataMember(Name = "MO", EmitDefaultValue = false)]
        public DateTime ModifiedOn { get; set; }
        
        [DataMember(Name = "MB", EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }

        [DataMember(Name = "P")]
        public int Phase { get; set; }
    }
}
