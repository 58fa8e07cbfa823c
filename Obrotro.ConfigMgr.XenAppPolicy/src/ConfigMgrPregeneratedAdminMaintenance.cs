/*
 * Holds eight settings, each an object that keeps a State and a string Value in its own
 * TransactionalPropertyBag and reports changes through that bag. Each Value is checked twice. The
 * setter rejects a malformed string at once, whatever the State. Validate, which the constructor
 * hooks to the bag's Preparing event, rechecks the stored Value only when State is Enabled. Four
 * settings take a clock-style string matched by one shared pattern, and four take free text that
 * must be non-blank and no longer than 80 or 3072 characters. Each class also has a static
 * ReadMetadata table whose ValidationExpression text restates its failing condition.
 */
namespace Obrotro.ConfigMgr.XenAppPolicy
{
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;
    using System;
    using System.ComponentModel;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Settings: AgentTaskInterval
    /// </summary>
    [SettingDataObject]
    public sealed class AgentTaskInterval : INotifyPropertyChanged
    {
        /// <summary>
        /// All state lives in this bag and is read and written by string key, so each getter and
        /// setter must use the same key text for a property.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
        
        public AgentTaskInterval()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Subscribing Validate here ties the State-dependent check to the bag's Preparing
            // event. An InvalidOperationException thrown by Validate leaves this handler, so
            // whatever raises Preparing sees the failure.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        /// <summary>
        /// State is stored without any check. Changing it to Enabled is only tested against the
        /// current Value when Validate next runs.
        /// </summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        /// <summary>
        /// Only Value carries SettingParameter; State does not.
        /// </summary>
        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // The pattern allows surrounding whitespace, an optional prefix of one to three
                // digits plus a dot, hours 0-23, minutes 0-59 and a required seconds part 0-59,
                // and every field may have one digit. So "00:05:00" and "2.1:5:9" match, while
                // "24:00:00" and "00:05" fail. A null value makes Regex.IsMatch throw
                // ArgumentNullException before this message can be raised.
                if (!Regex.IsMatch(value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AgentTaskIntervalInvalid_ValidationMessage);
                }
                // Reached only after the format check, so this setter never hands a malformed
                // string to the bag. The value is stored exactly as given, whitespace included.
                _properties.Set("Value", value);
            }
        }

        /// <summary>
        /// The custom accessors keep no delegate field in this class. Handlers are registered with
        /// the bag together with this instance, so the bag both holds and raises them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Unlike the setter, this check depends on State. For any State other than Enabled it
        /// returns without reading Value. It is public, so it can also be called directly, outside
        /// Preparing.
        /// </summary>
        public void Validate()
        {
            // The && short-circuits, so Value is read and matched only when Enabled. This pattern
            // text must stay identical to the setter's and to the metadata's ValidationExpression,
            // or the three checks would disagree.
            if ((this.State == StateDefault.Enabled) && !Regex.IsMatch(this.Value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AgentTaskIntervalInvalid_ValidationMessage);
            }
        }
    
        /// <summary>
        /// Builds a new dictionary on every call, so a caller that edits the returned table does
        /// not affect later calls.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // OrdinalIgnoreCase lets a lookup of "Default" find "default". Because Add throws
            // ArgumentException on an existing key, two keys that differ only in case would fail
            // here at run time.
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // "00:05:00" matches the Value pattern (no prefix, hours 00, minutes 05, seconds 00),
            // so this default passes both the setter and Validate.
            metadata.Add("default", "00:05:00");
            // The expression evaluates to true when the value is invalid, because the leading !
            // negates the match. This mirrors the condition under which the setter and Validate
            // throw.
            metadata.Add("ValidationExpression", "!System.Text.RegularExpressions.Regex.IsMatch(Value, @\"^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$\")");
            // Stores the fully qualified name of the resource property as text, not the message
            // itself. It names the same resource that the setter and Validate throw with.
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AgentTaskIntervalInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,B;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "AgentTaskInterval");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // Matches both the class name and Template.Parameter.name. The three must be kept in
            // step if the setting is renamed.
            metadata.Add("Template.InternalName", "AgentTaskInterval");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: AdvanceWarningPeriod
    /// </summary>
    [SettingDataObject]
    public sealed class AdvanceWarningPeriod : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds State and Value for this setting under the same "State" and "Value" keys the other
        /// classes use, but each instance has a bag of its own.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
        
        public AdvanceWarningPeriod()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Validation runs through the bag's Preparing event rather than in the State setter,
            // so State and Value can be changed in either order before the combined check.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // The digit prefix before the dot allows at most three digits. So "999.23:59:59"
                // is accepted but "1000.00:00:00" is rejected, as is "16:60:00", because minutes
                // stop at 59.
                if (!Regex.IsMatch(value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningPeriodInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // Identical to the setter's test, except that a State other than Enabled skips it
            // entirely.
            if ((this.State == StateDefault.Enabled) && !Regex.IsMatch(this.Value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningPeriodInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // "16:00:00" parses as hours 16, which falls in the [0-1]?[0-9] branch, minutes 00,
            // seconds 00. It is accepted.
            metadata.Add("default", "16:00:00");
            // Must stay in step with the pattern literal in the setter and in Validate above.
            // Changing only one of them would let the three checks drift apart.
            metadata.Add("ValidationExpression", "!System.Text.RegularExpressions.Regex.IsMatch(Value, @\"^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$\")");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningPeriodInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "AdvanceWarningPeriod");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "AdvanceWarningPeriod");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: AdvanceWarningFrequency
    /// </summary>
    [SettingDataObject]
    public sealed class AdvanceWarningFrequency : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public AdvanceWarningFrequency()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Runs Validate each time the bag raises Preparing, so one bag event triggers the
            // State-gated check.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Whitespace is allowed only at the ends. " 01:00:00 " matches and is stored with
                // its spaces, while "01 :00:00" fails, because nothing allows a space before the
                // colon.
                if (!Regex.IsMatch(value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningFrequencyInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // The State test comes first, so a setting that is not Enabled is never matched
            // against the pattern here.
            if ((this.State == StateDefault.Enabled) && !Regex.IsMatch(this.Value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningFrequencyInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // "01:00:00" takes the hours branch with a leading zero. It passes the same pattern as
            // every other clock-style default in this namespace.
            metadata.Add("default", "01:00:00");
            metadata.Add("ValidationExpression", "!System.Text.RegularExpressions.Regex.IsMatch(Value, @\"^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$\")");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningFrequencyInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "AdvanceWarningFrequency");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "AdvanceWarningFrequency");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: AdvanceWarningMessageTitle
    /// </summary>
    [SettingDataObject]
    public sealed class AdvanceWarningMessageTitle : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public AdvanceWarningMessageTitle()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Hooks the length and blank checks in Validate to the bag's Preparing event.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // IsNullOrEmpty is tested first, so Trim never runs on null. Whitespace-only text
                // such as "   " is rejected by the Trim test. The length limit applies to the
                // untrimmed string, so 79 letters with a leading and a trailing space (81
                // characters) is rejected.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || value.Length > 80)
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageTitleInvalid_ValidationMessage);
                }
                // The untrimmed value is stored, so the whitespace that counted toward the
                // 80-character limit is kept.
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // These are the same three tests as the setter, applied only when Enabled. A null
            // Value here fails IsNullOrEmpty and raises the resource message, unlike the
            // pattern-based classes, where null reaches Regex.IsMatch.
            if ((this.State == StateDefault.Enabled) && (String.IsNullOrEmpty(this.Value) || (String.IsNullOrEmpty(this.Value.Trim())) || (this.Value.Length > 80)))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageTitleInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // This 20-character default is non-blank and well under 80, so it passes both checks.
            metadata.Add("default", "Upcoming Maintenance");
            // Has no leading ! because this condition is already true exactly when the value is
            // invalid. It matches the test in the setter and Validate.
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 80)");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageTitleInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "AdvanceWarningMessageTitle");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "AdvanceWarningMessageTitle");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: AdvanceWarningMessageBody
    /// </summary>
    [SettingDataObject]
    public sealed class AdvanceWarningMessageBody : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public AdvanceWarningMessageBody()
        {
            this._properties = new TransactionalPropertyBag(this);
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Same rule as the titles with a 3072-character limit. A string of exactly 3072
                // characters is accepted and 3073 is rejected. Newlines count toward the length.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || value.Length > 3072)
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageBodyInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // With State Enabled, a stored Value longer than 3072 characters or made only of
            // whitespace makes this throw. With any other State it passes.
            if ((this.State == StateDefault.Enabled) && (String.IsNullOrEmpty(this.Value) || (String.IsNullOrEmpty(this.Value.Trim())) || (this.Value.Length > 3072)))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageBodyInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // The default keeps the {TIMESTAMP} and {TIMELEFT} tokens as literal text, and its two
            // newline characters count toward the 3072 limit. It is far below that limit and
            // passes validation.
            metadata.Add("default", "{TIMESTAMP}\n\nPlease save your work. The system will go offline for maintenance in {TIMELEFT}");
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 3072)");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.AdvanceWarningMessageBodyInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "AdvanceWarningMessageBody");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "AdvanceWarningMessageBody");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: ForceLogoffGracePeriod
    /// </summary>
    [SettingDataObject]
    public sealed class ForceLogoffGracePeriod : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public ForceLogoffGracePeriod()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Attaches this setting's Validate to its own bag's Preparing event. Other settings'
            // bags do not trigger it.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Same pattern as the other three clock-style settings. A change to it must be
                // repeated in all four setters, all four Validate methods and all four
                // ValidationExpression entries.
                if (!Regex.IsMatch(value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffGracePeriodInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // A value that passed the setter always passes this check too, since the pattern is
            // identical. Only a State other than Enabled skips it.
            if ((this.State == StateDefault.Enabled) && !Regex.IsMatch(this.Value, "^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$"))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffGracePeriodInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // Same default as AgentTaskInterval, "00:05:00". It matches with no digit prefix.
            metadata.Add("default", "00:05:00");
            metadata.Add("ValidationExpression", "!System.Text.RegularExpressions.Regex.IsMatch(Value, @\"^\\s*?(([0-9]?[0-9]?[0-9])\\.)?([0-1]?[0-9]|2[0-3]):[0-5]?[0-9](:[0-5]?[0-9])\\s*$\")");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffGracePeriodInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "ForceLogoffGracePeriod");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "ForceLogoffGracePeriod");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: ForceLogoffMessageTitle
    /// </summary>
    [SettingDataObject]
    public sealed class ForceLogoffMessageTitle : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public ForceLogoffMessageTitle()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Runs the blank and 80-character checks whenever the bag raises Preparing.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // The three tests run left to right. Null or "" stops at the first, "\t \t" at the
                // second, and an 81-character title at the third. Each throws this setting's own
                // resource message.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || value.Length > 80)
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageTitleInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // The parentheses group all three failure tests under the Enabled condition, so a
            // non-Enabled title is not checked at all.
            if ((this.State == StateDefault.Enabled) && (String.IsNullOrEmpty(this.Value) || (String.IsNullOrEmpty(this.Value.Trim())) || (this.Value.Length > 80)))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageTitleInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // This 26-character default is within the 80-character limit.
            metadata.Add("default", "Notification From IT Staff");
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 80)");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageTitleInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "ForceLogoffMessageTitle");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "ForceLogoffMessageTitle");
            return metadata;
        }
    }

    /// <summary>
    /// Settings: ForceLogoffMessageBody
    /// </summary>
    [SettingDataObject]
    public sealed class ForceLogoffMessageBody : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
        
        public ForceLogoffMessageBody()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Runs the State-gated blank and length check for the message body when the bag raises
            // Preparing.
            this._properties.Preparing += (s, e) => Validate();
        }
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // Rejects null, empty and whitespace-only text before the length test. For
                // example, a body of 3072 spaces fails as blank, not as too long.
                if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()) || value.Length > 3072)
                {
                    throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageBodyInvalid_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            // The Value getter is called up to three times, and each call reads the bag again.
            if ((this.State == StateDefault.Enabled) && (String.IsNullOrEmpty(this.Value) || (String.IsNullOrEmpty(this.Value.Trim())) || (this.Value.Length > 3072)))
            {
                throw new InvalidOperationException(Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageBodyInvalid_ValidationMessage);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            System.Collections.Generic.Dictionary<string, string> metadata = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ConfigMgr");
            metadata.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            // Identical to the AdvanceWarningMessageBody default, so both bodies start with the
            // same token text.
            metadata.Add("default", "{TIMESTAMP}\n\nPlease save your work. The system will go offline for maintenance in {TIMELEFT}");
            metadata.Add("ValidationExpression", "String.IsNullOrEmpty(Value) || (String.IsNullOrEmpty(Value.Trim())) || (Value.Length > 3072)");
            metadata.Add("ValidationMessage", "Obrotro.ConfigMgr.XenAppPolicy.Properties.Resources.ForceLogoffMessageBodyInvalid_ValidationMessage");
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,M;");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", "ConfigMgr\\XenApp Agent");
            metadata.Add("Template.Parameter.name", "ForceLogoffMessageBody");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metadata.Add("Template.InternalName", "ForceLogoffMessageBody");
            // Like every other ReadMetadata here, it returns eleven entries with distinct keys, so
            // no Add call collides under the case-insensitive comparer.
            return metadata;
        }
    }
}
