namespace Obrotro.ICAPolicies
{
    using System.ComponentModel;

    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    using Obrotro.ICAPolicies.Properties;

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session idle timer'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionIdleTimer : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionIdleTimer()
        {
            // The bag has to be assigned before its Preparing event can be subscribed. Validate is
            // attached to Preparing, so any check placed in Validate runs every time the bag
            // raises that event.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        /// <summary>
        /// The bag holds every parameter value and every PropertyChanged subscription for this
        /// instance. It is created once in the constructor and never replaced.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        [SettingParameter]
        public State State
        {
            // The getter and setter share the key "State". Renaming it in one accessor and not the
            // other would make them use different entries.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions are handed to the bag together with this instance instead of being
            // stored in a delegate field on this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Keys are compared with OrdinalIgnoreCase, so two entries that differ only in letter
            // case are the same key. The collection initializer would then throw ArgumentException
            // each time this method runs. A new dictionary is built on every call, so a caller
            // that edits the result does not affect later callers.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "true" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "UI_EnabledDisabled", string.Empty },
                { "ExternalName", "SessionIdleTimer" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "SessionIdleTimerInterval" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "EnableSessionIdleTimer" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "EnableSessionIdleTimer" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session idle timer interval'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionIdleTimerInterval : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionIdleTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            // This State is a StateDefault without [SettingParameter]. In this class only Value
            // carries the attribute, whereas in SessionIdleTimer it is State.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero is accepted and only negative values throw. This check and the thrown
                // resource match ValidationMin "0" and the ValidationMessage entry in
                // ReadMetadata, so keep them in step.
                if (value < 0)
                {
                    // The throw comes before Set, so a rejected value leaves the stored value
                    // unchanged and the bag records nothing.
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings names EnableSessionIdleTimer, which is the Template.InternalName of
            // SessionIdleTimer and not its class name. SessionIdleTimer points back with
            // SessionIdleTimerInterval.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "1440" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "EnableSessionIdleTimer" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "SessionIdleTimerInterval" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "SessionIdleTimerInterval" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session connection timer'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionConnectionTimer : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionConnectionTimer()
        {
            _properties = new TransactionalPropertyBag(this);
            // Same arrangement as in SessionIdleTimer: the bag is created first and then Validate
            // is attached to its Preparing event.
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        [SettingParameter]
        public State State
        {
            get { return _properties.Get<State>("State"); }
            // The key "State" must stay identical in the getter and the setter.
            set { _properties.Set("State", value); }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Defaults for on/off settings are kept as the strings "true" or "false". Here the
            // default is "false", whereas SessionIdleTimer defaults to "true".
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "false" },
                { "UI_EnabledDisabled", string.Empty },
                { "ExternalName", "SessionConnectionTimer" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "SessionConnectionTimerInterval" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "EnableSessionConnectionTimer" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "EnableSessionConnectionTimer" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session connection timer interval'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionConnectionTimerInterval : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionConnectionTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            // As in SessionIdleTimerInterval, State is not the parameter of this setting, and only
            // Value carries [SettingParameter].
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero passes and negative values throw. This check mirrors ValidationMin "0" in
                // ReadMetadata.
                if (value < 0)
                {
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings names EnableSessionConnectionTimer, the Template.InternalName of
            // SessionConnectionTimer. That class points back with SessionConnectionTimerInterval.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "1440" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "EnableSessionConnectionTimer" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "SessionConnectionTimerInterval" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "SessionConnectionTimerInterval" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session disconnect timer'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionDisconnectTimer : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionDisconnectTimer()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        [SettingParameter]
        public State State
        {
            get { return _properties.Get<State>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings names SessionDisconnectTimerPeriod. That is the
            // Template.InternalName of SessionDisconnectTimerInterval, not its class name, so
            // renaming that template name must also update this entry.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "false" },
                { "UI_EnabledDisabled", string.Empty },
                { "ExternalName", "SessionDisconnectTimer" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "SessionDisconnectTimerPeriod" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "EnableSessionDisconnectTimer" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "EnableSessionDisconnectTimer" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Session disconnect timer interval'.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionDisconnectTimerInterval : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public SessionDisconnectTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero passes and negative values throw. This check mirrors ValidationMin "0" in
                // ReadMetadata.
                if (value < 0)
                {
                    // The throw comes before Set, so the previous value stays in the bag.
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // ExternalName is the class name, while Template.Parameter.name and
            // Template.InternalName are SessionDisconnectTimerPeriod. The RelatedSettings entry of
            // SessionDisconnectTimer depends on the latter.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "1440" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "SessionDisconnectTimerInterval" },
                { "sv", "P=XD,*,*,S;" },
                { "RelatedSettings", "EnableSessionDisconnectTimer" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "SessionDisconnectTimerPeriod" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "SessionDisconnectTimerPeriod" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Desktop launches'.
    /// </summary>
    [SettingDataObject]
    public sealed class DesktopLaunchForNonAdmins : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public DesktopLaunchForNonAdmins()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        [SettingParameter]
        public StateAllowed State
        {
            // This setting uses StateAllowed where the other on/off settings use State.
            get { return _properties.Get<StateAllowed>("State"); }
            // The key "State" must stay identical in the getter and the setter, and the value type
            // passed to Get must remain StateAllowed.
            set { _properties.Set("State", value); }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Unlike the other on/off settings, there is no UI_EnabledDisabled entry here.
            // ExternalName is the class name, while both template names are
            // AllowDesktopLaunchForNonAdmins.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA" },
                { "default", "false" },
                { "ExternalName", "DesktopLaunchForNonAdmins" },
                { "sv", "P=XA;P=XD,7.0,*,M;" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "AllowDesktopLaunchForNonAdmins" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "AllowDesktopLaunchForNonAdmins" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Non-published program launching'.
    /// </summary>
    [SettingDataObject]
    public sealed class NonPublishedProgramLaunching : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public NonPublishedProgramLaunching()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        [SettingParameter]
        public State State
        {
            // The key "State" must stay identical in the getter and the setter.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Both template names are ProhibitApplicationLaunch, which differs from the class name
            // and ExternalName. Code that looks the setting up by class name will not match these
            // entries.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA" },
                { "default", "false" },
                { "UI_EnabledDisabled", string.Empty },
                { "ExternalName", "NonPublishedProgramLaunching" },
                { "sv", "P=XA;P=XD,7.0,*,M;" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "ProhibitApplicationLaunch" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "ProhibitApplicationLaunch" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'ICA listener port number'.
    /// </summary>
    [SettingDataObject]
    public sealed class IcaListenerPortNumber : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public IcaListenerPortNumber()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            // The stored value is read back unchanged. The range check applies only on set, so the
            // getter returns only values that have passed it or were stored by the bag itself.
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Both bounds are inclusive, so 0 and 65535, the largest TCP port number, are
                // accepted. The range matches ValidationMin and ValidationMax in ReadMetadata, and
                // the two must be changed together.
                if (value < 0 || value > 65535)
                {
                    // The exception is thrown before Set is reached, so a rejected port leaves the
                    // stored value as it was and the bag records no change.
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.TCPPort_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // The default 1494 lies inside the 0 to 65535 range enforced by the Value setter. This
            // setting and IcaListenerTimeout use the Machine phase, while the session settings use
            // the User phase.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA" },
                { "default", "1494" },
                { "ValidationMin" , "0" },
                { "ValidationMax" , "65535" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.TCPPort_ValidationMessage" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "Template.Parameter.phase", "$t:Phase.Machine" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "IcaListenerPortNumber" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "IcaListenerPortNumber" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'ICA listener connection timeout'.
    /// </summary>
    [SettingDataObject]
    public sealed class IcaListenerTimeout : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public IcaListenerTimeout()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            // State is a StateDefault without [SettingParameter]. Value is the parameter of this
            // setting.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero passes and negative values throw, in line with ValidationMin "0" and the
                // NegativeValues resource named in ReadMetadata.
                if (value < 0)
                {
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // The template names are StackListenTimeout while ExternalName is IcaListenerTimeout.
            // This default must stay at or above ValidationMin, or the stored default would fail
            // the setter's check.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA" },
                { "default", "120000" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "IcaListenerTimeout" },
                { "sv", "P=XA;P=XD,*,*,S;" },
                { "Template.Parameter.phase", "$t:Phase.Machine" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "StackListenTimeout" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "StackListenTimeout" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Disconnect timer interval'.
    /// </summary>
    [SettingDataObject]
    public sealed class LingerDisconnectTimerInterval : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public LingerDisconnectTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            // State is a StateDefault without [SettingParameter]. Value is the parameter of this
            // setting.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero passes and negative values throw. The default of "0" in ReadMetadata
                // therefore sits exactly on the lower bound.
                if (value < 0)
                {
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings points to LingerTerminateTimerInterval, which has no RelatedSettings
            // entry of its own, so this link runs in one direction only.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "0" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "LingerDisconnectTimerInterval" },
                { "sv", "P=XA,6.5" },
                { "RelatedSettings", "LingerTerminateTimerInterval" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "LingerDisconnectTimerInterval" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LingerDisconnectTimerInterval" },
            };
        }
    }

    /// <summary>
    /// The Setting.Data.Object for the group policy setting 'Terminate timer interval'.
    /// </summary>
    [SettingDataObject]
    public sealed class LingerTerminateTimerInterval : INotifyPropertyChanged
    {
        /// <summary>Initializes a new instance.</summary>
        public LingerTerminateTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        private readonly TransactionalPropertyBag _properties;

        /// <summary>Gets or sets the 'State' parameter.</summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>Gets or sets the 'Value' parameter.</summary>
        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero passes and negative values throw. The default of "0" in ReadMetadata
                // therefore sits exactly on the lower bound.
                if (value < 0)
                {
                    throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        /// <summary>Occurs when property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Perform additional validation steps for this setting.</summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Reads the metadata for this Setting Data Object from a metadata dictionary.
        /// </summary>
        /// <returns>Read metadata from metadata dictionary.</returns>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // No RelatedSettings entry is present here, so nothing links back to
            // LingerDisconnectTimerInterval.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\SessionLimits" },
                { "default", "0" },
                { "ValidationMin" , "0" },
                { "ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "LingerTerminateTimerInterval" },
                { "sv", "P=XA,6.5" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "ICAPolicies" },
                { "Template.Parameter.name", "LingerTerminateTimerInterval" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LingerTerminateTimerInterval" },
            };
        }
    }
}
