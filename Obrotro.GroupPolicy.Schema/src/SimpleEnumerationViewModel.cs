using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleEnumerationEdit"/>: one value of the setting's enumeration,
    /// offered by readable name.
    /// </summary>
    public class SimpleEnumerationViewModel : SettingViewModel
    {
        public SimpleEnumerationViewModel(object dataObject)
            : base(dataObject)
        {
            Values = GetEnumerationNames(ParameterType);
        }

        /// <summary>
        /// Each value (Key) with its readable name (Value).
        /// </summary>
        public IList<KeyValuePair<object, string>> Values { get; private set; }

        public object Value
        {
            get { return ParameterValue; }
            set { ParameterValue = value; }
        }
    }
}
