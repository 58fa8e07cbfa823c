using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Schema.Resources;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// Common part of the edit control view models. Each is built from a setting's data object and
    /// reaches its [SettingParameter] property and its State by reflection, and the metadata through
    /// the type's static ReadMetadata().
    /// </summary>
    public abstract class SettingViewModel : INotifyPropertyChanged
    {
        private static StringsInstance _texts;

        private readonly object _dataObject;
        private readonly PropertyInfo _parameter;
        private readonly PropertyInfo _state;

        protected SettingViewModel(object dataObject)
        {
            if (dataObject == null)
                throw new ArgumentNullException("dataObject");

            _dataObject = dataObject;
            var type = dataObject.GetType();
            _parameter = type.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(SettingParameterAttribute), false));
            _state = type.GetProperty("State");
            var readMetadata = type.GetMethod("ReadMetadata", BindingFlags.Public | BindingFlags.Static);
            Metadata = readMetadata != null
                           ? (IDictionary<string, string>)readMetadata.Invoke(null, null)
                           : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // A change made elsewhere (a revert to the default) refreshes every binding.
            var notifying = dataObject as INotifyPropertyChanged;
            if (notifying != null)
                notifying.PropertyChanged += (s, e) => OnPropertyChanged(string.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Read on first use only: the labels are all that needs the resources.
        /// </summary>
        internal static StringsInstance Texts
        {
            get { return _texts ?? (_texts = new StringsInstance()); }
        }

        protected IDictionary<string, string> Metadata { get; private set; }

        protected Type ParameterType
        {
            get { return _parameter.PropertyType; }
        }

        /// <summary>
        /// Writing the value configures the setting (State Enabled), unless the value is the State.
        /// </summary>
        protected object ParameterValue
        {
            get { return _parameter.GetValue(_dataObject, null); }
            set
            {
                SetProperty(_parameter, value);
                if (_parameter != _state)
                    Enable();
            }
        }

        /// <summary>
        /// The state as a number: every state enumeration holds NotConfigured = 0, then Enabled
        /// (Allowed) = 1 and Disabled (Prohibited, UseDefault) = 2.
        /// </summary>
        protected int State
        {
            get { return Convert.ToInt32(_state.GetValue(_dataObject, null), CultureInfo.InvariantCulture); }
            set { SetProperty(_state, Enum.ToObject(_state.PropertyType, value)); }
        }

        protected void Enable()
        {
            if (State != 1)
                State = 1;
        }

        /// <summary>
        /// The readable names of an enumeration's values from the data model's string table; a value
        /// without one shows its member name.
        /// </summary>
        protected static IList<KeyValuePair<object, string>> GetEnumerationNames(Type enumType)
        {
            var names = new EnumerationMap()[enumType.FullName];
            return (from object value in Enum.GetValues(enumType)
                    select new KeyValuePair<object, string>(value, names != null && names.Contains(value) ? (string)names[value] : value.ToString())).ToList();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetProperty(PropertyInfo property, object value)
        {
            try
            {
                property.SetValue(_dataObject, value, null);
            }
            catch (TargetInvocationException ex)
            {
                // The setting's own message (a range check) is what the binding shows.
                throw ex.InnerException;
            }
        }
    }
}
