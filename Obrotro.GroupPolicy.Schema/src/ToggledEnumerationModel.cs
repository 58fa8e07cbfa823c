using System.Collections.Generic;
using System.Linq;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="ToggledEnumerationEdit"/>: an enumeration value that can be switched
    /// off. The value that stands for off is not offered in the list.
    /// </summary>
    public class ToggledEnumerationModel : ToggledViewModel
    {
        public ToggledEnumerationModel(object dataObject)
            : base(dataObject)
        {
            var disabled = ReadMetadataValue("DisabledValue");
            Values = GetEnumerationNames(ParameterType).Where(p => !Equals(p.Key, disabled)).ToList();
        }

        /// <summary>
        /// Each value (Key) with its readable name (Value).
        /// </summary>
        public IList<KeyValuePair<object, string>> Values { get; private set; }

        public object Value
        {
            get { return ParameterValue; }
            set
            {
                // The list lacks the value for off, so the combo box reports none while it is off.
                if (value != null)
                    ParameterValue = value;
            }
        }
    }
}
