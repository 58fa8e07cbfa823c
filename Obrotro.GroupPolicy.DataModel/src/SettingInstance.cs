/*
 * Wraps one setting definition as an editable row: cached values such as comment, state,
 * configured flag and data object live in a transactional property bag, and the persisted form
 * lives in a SerializedSetting. The data object is built lazily by reflection from the
 * definition's setting type, filled from the serialized data, and watched so that state changes
 * refresh the cached State and Configured values. Reading Serialized first writes the data
 * object's current values back into the serialized form, so the two stay in step. Editing works on
 * a copy: BeginEdit clones through CopyFrom, and Commit validates the copy and copies its
 * serialized form back into the instance it came from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Instance of a setting (models a row in the SettingsTableView control). Provides
    /// the editable data via the DataObject property. 
    /// </summary>
    [DebuggerDisplay("SettingInstance {Definition.Name}")]
    public class SettingInstance : INotifyPropertyChanged
    {
        // Suffix for client settings names
        internal const string ClientSettingSuffix = "_ClientSetting";

        // Work field for created setting instances
        private SettingInstance _baseSetting;

        // If we started with serialized data, it's stored here
        private SerializedSetting _serializedSetting;

        // Contains properties we don't expose on the setting definition directly
        private readonly TransactionalPropertyBag _propertyBag;

        // Container of resources
        private readonly IUnityContainer _container;

        /// <summary>
        /// Constructs a setting instance
        /// </summary>
        /// <param name="container">Container of resources</param>
        /// <param name="defition">Definition of the setting</param>
        internal SettingInstance(IUnityContainer container, SettingDefinition defition)
        {
            // The bag is given this instance as its owner, and the PropertyChanged event below is
            // routed through it.
            _propertyBag = new TransactionalPropertyBag(this);
            _container = container;
            Definition = defition;
        }

        /// <summary>
        /// Definition of the setting
        /// </summary>
        public SettingDefinition Definition { get; private set; }

        /// <summary>
        /// Comment for the setting
        /// </summary>
        public string Comment
        {
            get
            {
                // A null result means the comment has not been cached yet, since any cached value
                // is at least an empty string.
                var result = _propertyBag.Get<string>("Comment");
                if (result == null)
                {
                    result = _serializedSetting == null ? null : _serializedSetting.Comment;
                    // The cache holds an empty string rather than null, so this lookup runs only
                    // once. The first call still returns null when there is no serialized comment.
                    _propertyBag.Set("Comment", result ?? string.Empty);
                }

                return result;
            }
            set
            {
                _propertyBag.Set("Comment", value ?? string.Empty);
            }
        }

        /// <summary>
        /// Current state of the setting - not configured, enabled, or disbled
        /// </summary>
        public State State
        {
            get
            {
                // The live data object takes priority once it exists. Before that, the state comes
                // from the serialized data, and with neither the setting counts as not configured.
                var obj = _propertyBag.Get<object>("DataObject");
                if (obj != null)
                {
                    return
                        (State)Definition.SettingType.GetProperty("State").GetValue(obj, null);
                }

                if (_serializedSetting != null)
                {
                    return (State)_serializedSetting.State;
                }

                return State.NotConfigured;
            }
            set
            {
                // Reading DataObject here creates the data object if it does not exist yet, so
                // setting State always produces one.
                Definition.SettingType.GetProperty("State").SetValue(DataObject, value, null);
            }
        }

        /// <summary>
        /// True if the setting is configured
        /// </summary>
        public bool Configured
        {
            get
            {
                // Computed once from State and then kept in the bag. SettingChanged and
                // SetConfigured refresh it whenever the state may have changed.
                var result = _propertyBag.Get<bool?>("Configured");
                if (!result.HasValue)
                {
                    result = (State != State.NotConfigured);
                    _propertyBag.Set("Configured", result);
                }

                return result.Value;
            }

            private set
            {
                _propertyBag.Set("Configured", value);
            }
        }

        /// <summary>
        /// Underlying object of the setting based on type in the definition
        /// </summary>
        public object DataObject
        {
            get
            {
                var result = _propertyBag.Get<object>("DataObject");
                if (result == null)
                {
                    // Built on first access, already subscribed to change notifications and filled
                    // from any serialized data.
                    result = PrepDataObject();
                    _propertyBag.Set("DataObject", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Setting's current value, as it should display to the user
        /// </summary>
        public string Summary
        {
            get
            {
                if (State == State.NotConfigured)
                {
                    return Strings.NotConfigured;
                }

                if (Definition.ValueParameter == null)
                {
                    // Settings without a value parameter format themselves through a
                    // GetFormattedValue method found by reflection on the setting type.
                    return (string)Definition.SettingType.GetMethod("GetFormattedValue").Invoke(DataObject, null);
                }
                else
                {
                    return Definition.SummaryString(RegistryValue);
                }
            }
        }

        /// <summary>
        /// Type of data to store in the registry
        /// </summary>
        internal RegistryType RegistryType
        {
            get
            {
                // Boolean settings are always stored as a DWORD, even when disabled. Other
                // settings store nothing when disabled or when they have no value parameter.
                if (Definition.IsBooleanSetting)
                {
                    return RegistryType.Dword;
                }

                if ((Definition.ValueParameter == null) || 
                    (State == State.Disabled))
                {
                    return RegistryType.None;
                }

                var type = Definition.ValueParameter.PropertyType;

                if (type.IsEnum)
                {
                    return RegistryType.Dword;
                }

                // Checked before the name switch so that any string collection maps to a
                // multi-string. A plain string is not an IEnumerable<string>, so it still reaches
                // the "String" case.
                if (typeof(IEnumerable<string>).IsAssignableFrom(type))
                {
                    return RegistryType.MultiString;
                }

                switch (type.Name)
                {
                    case "String":
                        return RegistryType.String;

                    case "Int32":
                        return RegistryType.Dword;

                    case "Boolean":
                        return RegistryType.Dword;

                    case "Byte[]":
                        return RegistryType.Binary;
                }

                // Any parameter type other than enums, string collections, String, Int32, Boolean
                // and Byte[] is rejected here.
                throw new InvalidOperationException("Cannot translate type " + type);
            }
        }

        /// <summary>
        /// Data to store in the registry
        /// </summary>
        internal byte[] RegistryValue
        {
            get
            {
                if (Definition.ValueParameter == null)
                {
                    return new byte[] { };
                }

                if (Definition.IsBooleanSetting)
                {
                    // Reads the state from the data object itself, which forces it to be created.
                    var state = (State)Definition.SettingType.GetProperty("State").GetValue(DataObject, null);
                    if (state == State.NotConfigured)
                    {
                        // A not-configured Boolean falls back to its default. For example, the
                        // default "true" gives Enabled and stores 1, while no default stores 0.
                        // bool.Parse throws if the default is not a valid Boolean string.
                        var stringBool = Definition.Defaults.ValueOrDefault(Definition.ValueParameter);
                        if (!string.IsNullOrEmpty(stringBool))
                        {
                            state = bool.Parse(stringBool) ? State.Enabled : State.Disabled;
                        }
                    }

                    // BitConverter turns the Int32 into 4 bytes.
                    return BitConverter.GetBytes((state == State.Enabled) ? 1 : 0);
                }
                else if (State == State.Disabled)
                {
                    return new byte[] { };
                }

                // Only the enabled state reaches this line; the value parameter is converted to
                // its stored byte form.
                return SettingDefinition.ConvertToParameter(Definition.ValueParameter.GetValue(DataObject, null));
            }
        }

        //
        // Public methods
        //
        
        /// <summary>
        /// Restores the settings to default settings
        /// </summary>
        public void RevertToDefault()
        {
            // Clearing the serialized data resets any existing data object to NotConfigured and
            // refreshes Configured before the defaults are applied.
            Serialized = null;
            foreach (var default_ in Definition.Defaults)
            {
                // Each default is written through the definition onto the data object, which is
                // created here if it does not exist yet.
                Definition.SetProperty(DataObject, default_.Key, default_.Value);
            }
        }        

        //
        // Editing (like template editing)
        //

        /// <summary>
        /// Begin editing the setting. The resulting SettingInstance must be committed.
        /// </summary>
        /// <returns>A work SettingInstance</returns>
        public SettingInstance BeginEdit()
        {
            // Edits are refused when the container's current filter set is a read-only Template. A
            // filter set of any other kind is always editable.
            Template template = _container.Resolve<FilterSetBase>() as Template;
            if (template != null)
            {
                if (template.ReadOnly)
                {
                    throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(template.Name));
                }
            }

            var baseSetting = new SettingInstance(_container, Definition);
            // The copy gets its own property bag and starts from the original's serialized form.
            // Reading that form first writes the original's live data object into it.
            baseSetting.CopyFrom(this);
            baseSetting._baseSetting = this;
            return baseSetting;
        }
        
        /// <summary>
        /// Commit the changes to the parent setting.
        /// </summary>
        public void Commit()
        {
            // Only copies made by BeginEdit have a base setting, so calling Commit on an original
            // throws.
            if (_baseSetting == null)
            {
                throw new InvalidOperationException();
            }

            Validate();

            if (State != State.Enabled)
            {
                // Reset everything 
                foreach (var default_ in Definition.Defaults.Where(p => p.Key.Name != "State"))
                {
                    Definition.SetProperty(DataObject, default_.Key, default_.Value);
                }
            }
            
            // The base instance takes this copy's serialized form, which is brought up to date
            // from the copy's data object when it is read.
            _baseSetting.CopyFrom(this);
        }

        internal void CopyFrom(SettingInstance rhs)
        {
            Definition = rhs.Definition;
            // The old data object is unsubscribed before the bag is cleared. Otherwise a discarded
            // object could still update this instance's cached state.
            var obj = _propertyBag.Get<object>("DataObject");
            if (obj != null)
            {
                ((INotifyPropertyChanged)obj).PropertyChanged -=
                    new PropertyChangedEventHandler(SettingChanged);
            }

            _propertyBag.Clear();
            // Clearing the bag drops the cached comment, state, Configured and data object.
            // Setting Serialized then refreshes Configured, and the other values are rebuilt
            // lazily from the new serialized data.
            Serialized = rhs.Serialized;
        }

        private void Validate()
        {
            // A data object that was never created was never edited, so there is nothing to
            // validate.
            var obj = _propertyBag.Get<object>("DataObject");
            if (obj == null)
            {
                return;
            }

            try
            {
                var validate = Definition.SettingType.GetMethod("Validate");
                if (validate != null)
                {
                    validate.Invoke(obj, null);
                }
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps exceptions thrown by the setting's Validate method. Rethrowing
                // the inner exception's message as an InvalidOperationException gives callers a
                // single exception type.
                throw new InvalidOperationException(e.InnerException.Message, e.InnerException);
            }
        }

        //
        // Private methods
        //

        // Create the data object, and update state based on the serialized data if we have it
        private INotifyPropertyChanged PrepDataObject()
        {
            var dataObject = Definition.CreateDataObject();
            dataObject.PropertyChanged += new PropertyChangedEventHandler(SettingChanged);
            UpdateDataObject(dataObject);
            return dataObject;
        }

        // Fill in the data object we have based on our initial state
        private void UpdateDataObject(object dataObject)
        {
            // Without serialized data the object is left NotConfigured and keeps the values the
            // definition gave it.
            if (_serializedSetting == null)
            {
                Definition.SettingType.GetProperty("State").SetValue(dataObject, State.NotConfigured, null);            
                return;
            }

            Definition.SettingType.GetProperty("State").SetValue(dataObject, _serializedSetting.State, null);            
            // Values are loaded only for enabled settings; disabled or not-configured data keeps
            // just its state.
            if (_serializedSetting.State != (int)State.Enabled)
            {
                return;
            }

            var setter = Definition.SettingType.GetMethod("SetSerializedXml");
            if (setter != null)
            {
                // Types with a SetSerializedXml method read their whole value from the serialized
                // bytes, decoded as UTF-16 text.
                setter.Invoke(dataObject, new[] { Encoding.Unicode.GetString(_serializedSetting.Value) });
            }
            else if (!Definition.IsBooleanSetting)
            {
                // Boolean settings carry their value in the state alone, so only other settings
                // decode a stored value into the value parameter.
                SetProperty(dataObject, Definition.ValueParameter, _serializedSetting.Value);
            }
        }

        //
        // Internal methods
        //

        internal SerializedSetting Serialized 
        { 
            get
            {
                // The serialized form is refreshed from the live data object on every read, so
                // callers never see stale values.
                UpdateSerializedData();
                return _serializedSetting;
            } 
            set
            {
                _serializedSetting = value;
                // Called before the data object is updated, so Configured reflects the new
                // serialized state even when no data object exists yet.
                SetConfigured();

                var obj = _propertyBag.Get<object>("DataObject");
                if (obj != null)
                {
                    UpdateDataObject(obj);
                }
            }
        }

        // Update our serialized data from the current data object
        private void UpdateSerializedData()
        {
            var obj = _propertyBag.Get<object>("DataObject");
            if (obj == null)
            {
                return;
            }

            // A not-configured setting has no serialized form at all.
            if (State == State.NotConfigured)
            {
                _serializedSetting = null;
                return;
            }
            else if (_serializedSetting == null)
            {
                _serializedSetting = new SerializedSetting
                {
                    RegistryPath = Definition.RegistryPath
                };
            }

            // An empty comment is stored as null.
            _serializedSetting.Comment = String.IsNullOrEmpty(Comment) ? null : Comment;
            _serializedSetting.State = (int)State;
            // The value is written only for enabled, non-Boolean settings. In every other case the
            // existing Value is left unchanged.
            if (State == State.Enabled && !Definition.IsBooleanSetting)
            {

                var getter = Definition.SettingType.GetMethod("GetSerializedXml");
                // A GetSerializedXml method, when present, supplies the value as UTF-16 text;
                // otherwise the registry encoding is used.
                _serializedSetting.Value = getter != null ?
                    Encoding.Unicode.GetBytes((string)getter.Invoke(obj, null)) :
                    RegistryValue;
            }
        }

        void SettingChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name is the usual signal that every property may have changed, so
            // it also triggers the state refresh.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "State")
            {
                var state = State;
                _propertyBag.Set("State", state);
                Configured = (state != State.NotConfigured);
            }
        }

        //
        // Public event
        //

        /// <summary>
        /// INotifyPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are kept by the property bag, so changes made through the bag raise this
            // event for the instance.
            add { _propertyBag.AddPropertyChangedHandler(this, value); }
            remove { _propertyBag.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Forces determination of configured state and change notification
        /// </summary>
        public void SetConfigured()
        {
            // Same steps as SettingChanged. Writing State and Configured back into the bag
            // refreshes both cached values.
            var state = State;
            _propertyBag.Set("State", state);
            Configured = (state != State.NotConfigured);
        }

        // Set a property from our input byte[] value
        // we should not have to do this, but for some of our parameters (like the GPO.Links lists)
        //  the value converter does not up-convert UIntPtrs to long, etc.
        private void SetProperty(object obj, PropertyInfo property, byte[] value)
        {
            if (typeof(ICollection<string>).IsAssignableFrom(property.PropertyType))
            {
                // Collection properties are filled in place rather than replaced. The bytes are
                // read as UTF-16 and split on NUL, with empty entries dropped, so "a\0b\0\0" gives
                // "a" and "b".
                var list = (ICollection<string>)property.GetValue(obj, null);
                list.Clear();
                foreach (var s in Encoding.Unicode.GetString(value).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    list.Add(s);
                }

                return;
            }

            object converted;
            if (property.PropertyType == typeof(string))
            {
                // Trailing NULs from the stored string are removed.
                converted = Encoding.Unicode.GetString(value).TrimEnd(new[] { '\0' });
            }
            else if (property.PropertyType.IsEnum || property.PropertyType.IsAssignableFrom(typeof(int)))
            {
                // Enums and int-compatible properties read the first 4 bytes as an Int32.
                // BitConverter throws if fewer than 4 bytes are present.
                converted = BitConverter.ToInt32(value, 0);
            }
            else if (property.PropertyType.IsAssignableFrom(typeof(byte[])))
            {
                converted = value;
            }
            else
            {
                // All remaining types are handed to the converter EnumerationMap supplies for the
                // property type.
                converted = EnumerationMap.GetConverter(property.PropertyType).ConvertFrom(value);
            }

            property.SetValue(obj, converted, null);
        }

    }

}
