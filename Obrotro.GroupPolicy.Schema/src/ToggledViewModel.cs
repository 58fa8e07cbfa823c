using System;
using System.ComponentModel;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Common part of the toggled edit controls: the value is switched off by writing the metadata's
    /// DisabledValue into it and on again by writing its InitialValue.
    /// </summary>
    public abstract class ToggledViewModel : SettingViewModel
    {
        protected ToggledViewModel(object dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// The control that shows this model; set by the control after its parts are created.
        /// </summary>
        public object View { get; set; }

        public bool IsEnabled
        {
            get { return !Equals(ParameterValue, ReadMetadataValue("DisabledValue")); }
            set
            {
                if (value != IsEnabled)
                    ParameterValue = ReadMetadataValue(value ? "InitialValue" : "DisabledValue");
            }
        }

        public bool IsDisabled
        {
            get { return !IsEnabled; }
            set { IsEnabled = !value; }
        }

        public string EnabledLabel { get { return Texts.EnabledLabel; } }
        public string DisabledLabel { get { return Texts.DisabledLabel; } }

        /// <summary>
        /// A metadata value converted to the type of the setting's value; a missing one gives the
        /// type's default (an empty string for text).
        /// </summary>
        protected object ReadMetadataValue(string key)
        {
            string text;
            if (!Metadata.TryGetValue(key, out text) || string.IsNullOrEmpty(text))
                return ParameterType.IsValueType ? Activator.CreateInstance(ParameterType) : string.Empty;
            return TypeDescriptor.GetConverter(ParameterType).ConvertFromInvariantString(text);
        }
    }
}
