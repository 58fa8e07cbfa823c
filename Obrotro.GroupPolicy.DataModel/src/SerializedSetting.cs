/*
 * Describes one setting keyed by registry path. Comment, state and value bytes are left out of the
 * output when they are null or zero, so a state of 0 is never written.
 */
namespace Obrotro.GroupPolicy.DataModel
{
    using System.Runtime.Serialization;

    [DataContract(Name = "S")]
    internal class SerializedSetting
    {
        [DataMember(Name = "P")]
        public string RegistryPath { get; set; }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string Comment { get; set; }

        [DataMember(Name = "S", EmitDefaultValue = false)]
        public int State { get; set; }

        [DataMember(Name = "V", EmitDefaultValue = false)]
        public byte[] Value { get; set; }
    }
}
