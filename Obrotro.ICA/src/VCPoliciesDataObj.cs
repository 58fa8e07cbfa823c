/*
 * Thirteen sealed setting data objects, each describing one named policy setting and all built on
 * one pattern. Every instance keeps its values in a private TransactionalPropertyBag that its
 * constructor creates. It reads and writes those values by string key, passes PropertyChanged
 * subscriptions on to the bag, and connects the bag's Preparing event to its own Validate method.
 * Ten classes hold only a State value; the USB device rules and the two URL lists also expose a
 * getter-only string collection under "Values", which must be supplied at construction. Each class
 * also has a static ReadMetadata that returns a case-insensitive string table describing the
 * setting, and where a related setting is defined in this file it is named there by that table's
 * Template.InternalName.
 */
namespace Obrotro.ICA.VCPolicies
{
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Holds one State value for a single setting, and describes that setting through the static
    /// ReadMetadata table. Callers that only need the description can read the table without
    /// creating an instance.
    /// </summary>
    [SettingDataObject]
    public sealed class ClientComPortRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// The only storage the object has; it is readonly and assigned once in the constructor, so
        /// every accessor and event subscription on an instance goes through this one bag for the
        /// instance's whole life.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// These custom accessors keep no delegate field in the class. Handlers are handed to the
        /// bag together with this instance, so nothing in this class ever invokes them itself.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ClientComPortRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Values are looked up by the string key "State" rather than by a field. The
                // getter and the setter must use the same key and the same type argument, or they
                // would address different entries.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ClientComPortRedirection data object
        /// </summary>
        public ClientComPortRedirection()
        {
            // The bag has to exist before the next line can subscribe to its Preparing event, so
            // this assignment must stay first. Passing this ties the bag to the instance that owns
            // it.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Reached only through the bag's Preparing event, which the constructor wires up. It has
        /// no statements, so preparing is never stopped by anything here, and any check added here
        /// will run each time the bag raises Preparing.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a new dictionary on every call, so a caller may change the result without
            // affecting later calls. OrdinalIgnoreCase makes "Default" and "default" find the same
            // entry. The initializer calls Add, so two keys differing only by case would throw
            // ArgumentException when the method runs. Every value is a string, so "default" holds
            // the text "false", not a bool. Where ExternalName is present in a table in this file,
            // it equals the class name, as it does here.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\Ports" },
                 { "default", @"false" },
                 { "ExternalName", @"ClientComPortRedirection" },
                 { "sv", @"P=XA;P=XD,5.0,5.6;P=XD,7.9,*" },
                 { "RelatedSettings", @"AutoConnectClientComPorts" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowComPortRedirection" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowComPortRedirection" }
            };
        }
    }

    /// <summary>
    /// Same shape as ClientComPortRedirection, one State value and a metadata table. Only the
    /// metadata text differs: the default text is "true" and the category sits under
    /// FileRedirection.
    /// </summary>
    [SettingDataObject]
    public sealed class ClientDriveRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// One bag per instance, created in the constructor; the event accessors and State below
        /// all depend on it being set before they are used.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ClientDriveRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Uses the same "State" key as the setter below; renaming one without the other
                // would split reads and writes across two entries.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ClientDriveRedirection data object
        /// </summary>
        public ClientDriveRedirection()
        {
            // Created before the Preparing subscription that follows, which needs the bag to
            // exist.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Wired to Preparing in the constructor; with an empty body it rejects nothing.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings holds five names separated by semicolons, AllowFloppyDrives through
            // AllowRemoveableDrives. The "sv" text ends with a semicolon, so a plain Split(';') on
            // it yields a trailing empty entry. Template.Parameter.name and Template.InternalName
            // carry the same text, AllowDriveRedir.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\FileRedirection" },
                 { "default", @"true" },
                 { "ExternalName", @"ClientDriveRedirection" },
                 { "sv", @"P=XA;P=XD,*,*,B;" },
                 { "RelatedSettings", @"AllowFloppyDrives;AllowCdromDrives;AllowFixedDrives;AllowNetworkDrives;AllowRemoveableDrives" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowDriveRedir" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowDriveRedir" }
            };
        }
    }

    /// <summary>
    /// Mirrors ClientComPortRedirection member for member. Their two metadata tables share the
    /// category, the default text and the "sv" text, and differ only in the Lpt names.
    /// </summary>
    [SettingDataObject]
    public sealed class ClientLptPortRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Single readonly bag backing State and the PropertyChanged subscriptions.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ClientLptPortRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Typed as StateAllowed, like most classes here; the type argument matches the
                // setter on the same key.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ClientLptPortRedirection data object
        /// </summary>
        public ClientLptPortRedirection()
        {
            // The bag must be created before Preparing can be subscribed on the next line.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Called from the bag's Preparing event; it currently performs no checks.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings has a single entry, so splitting on ';' yields just
            // AutoConnectClientLptPorts. Both the template name and the internal name are
            // AllowLptPortRedirection.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\Ports" },
                 { "default", @"false" },
                 { "ExternalName", @"ClientLptPortRedirection" },
                 { "sv", @"P=XA;P=XD,5.0,5.6;P=XD,7.9,*" },
                 { "RelatedSettings", @"AutoConnectClientLptPorts" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowLptPortRedirection" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowLptPortRedirection" }
            };
        }
    }

    /// <summary>
    /// Printer setting object, with the same State-plus-metadata shape as the port and drive
    /// classes above it.
    /// </summary>
    [SettingDataObject]
    public sealed class ClientPrinterRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag holding State; it is the target of every accessor in the class.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ClientPrinterRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Key "State" and type StateAllowed must stay paired with the setter.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ClientPrinterRedirection data object
        /// </summary>
        public ClientPrinterRedirection()
        {
            // Bag first, then the Preparing subscription, because the subscription needs the
            // instance the bag provides.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Runs when the bag raises Preparing; its empty body lets every value through.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // The category is Printing under ICA, and the default text is "true", the same as
            // ClientDriveRedirection. RelatedSettings names AutoCreateClientPrinters as its one
            // entry.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\Printing" },
                 { "default", @"true" },
                 { "ExternalName", @"ClientPrinterRedirection" },
                 { "sv", @"P=XA;P=XD,*,*,B;" },
                 { "RelatedSettings", @"AutoCreateClientPrinters" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowPrinterRedir" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowPrinterRedir" }
            };
        }
    }

    /// <summary>
    /// Clipboard setting object. Its Template.InternalName, AllowClipboardRedir, is the name other
    /// tables in this file use in RelatedSettings to point at it.
    /// </summary>
    [SettingDataObject]
    public sealed class ClipboardRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag backing State and the event subscriptions.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ClipboardRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Reads the StateAllowed entry under "State", the same key and type the setter
                // writes.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ClipboardRedirection data object
        /// </summary>
        public ClipboardRedirection()
        {
            // The bag is assigned before the Preparing handler is attached, and is never
            // reassigned afterwards.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Hooked to Preparing; with no statements it never blocks preparing.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // The category is plain "ICA" with no subcategory after a backslash. RelatedSettings
            // has two entries, LimitClipbdBW and LimitClipbdBWPercent. Renaming
            // AllowClipboardRedir here would break the matching RelatedSettings entries in
            // ReadonlyClipboard and RestrictSessionClipboardWrite.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA" },
                 { "default", @"true" },
                 { "ExternalName", @"ClipboardRedirection" },
                 { "sv", @"P=XA;P=XD,*,*,B;" },
                 { "RelatedSettings", @"LimitClipbdBW;LimitClipbdBWPercent" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowClipboardRedir" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowClipboardRedir" }
            };
        }
    }

    /// <summary>
    /// Same pattern, but State is typed State rather than StateAllowed, and the metadata table
    /// carries no ExternalName key.
    /// </summary>
    [SettingDataObject]
    public sealed class ReadonlyClipboard : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag that stores the State-typed value.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for ReadonlyClipboard\State
        /// </summary>
        [SettingParameter]
        public State State
        {
            get
            {
                // The type argument here is State, not StateAllowed. Copying the accessor from one
                // of the StateAllowed classes would read the entry with a different type from the
                // one the setter writes.
                return this._properties.Get<State>("State");
            }
            set
            {
                this._properties.Set<State>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the ReadonlyClipboard data object
        /// </summary>
        public ReadonlyClipboard()
        {
            // The bag must exist before Preparing can be subscribed below.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Preparing calls this method; it has no checks.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // The table has no ExternalName key, so indexing it with that key throws
            // KeyNotFoundException, while TryGetValue returns false. It does carry a
            // UI_EnabledDisabled key. RelatedSettings is AllowClipboardRedir, which is
            // ClipboardRedirection's Template.InternalName rather than its class name.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "UI_EnabledDisabled", @"" },
                 { "ObrotroCategory", @"ICA" },
                 { "default", @"false" },
                 { "sv", @"P=XD,7.0,7.5,B;" },
                 { "RelatedSettings", @"AllowClipboardRedir" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"ReadonlyClipboard" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"ReadonlyClipboard" }
            };
        }
    }

    /// <summary>
    /// USB device setting. It is the one class here whose Template.Parameter.name and
    /// Template.InternalName differ.
    /// </summary>
    [SettingDataObject]
    public sealed class UsbDeviceRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag backing State, created once by the constructor.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for UsbDeviceRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // The StateAllowed read must stay on the same "State" key as the setter.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the UsbDeviceRedirection data object
        /// </summary>
        public UsbDeviceRedirection()
        {
            // Bag first, so the following Preparing subscription has a target.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Invoked through Preparing; it currently accepts any value.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Template.Parameter.name is AllowUSBRedir, but Template.InternalName is
            // AllowUSBSupport. UsbDeviceRedirectionRules lists AllowUSBSupport in its
            // RelatedSettings, so cross-references follow InternalName. RelatedSettings here is
            // USBDeviceRules, the rules class's internal name.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\USBDevices" },
                 { "default", @"false" },
                 { "ExternalName", @"UsbDeviceRedirection" },
                 { "sv", @"P=XA;P=XD,*,*,B;" },
                 { "RelatedSettings", @"USBDeviceRules" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowUSBRedir" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowUSBSupport" }
            };
        }
    }

    /// <summary>
    /// List setting: it holds a collection of strings under "Values" as its SettingParameter,
    /// alongside a State that is not marked as one. There is no parameterless constructor, so every
    /// instance must be given a collection.
    /// </summary>
    [SettingDataObject]
    public sealed class UsbDeviceRedirectionRules : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds both the "Values" collection and the "State" entry for this instance.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// The property for UsbDeviceRedirectionRules\Values
        /// </summary>
        [SettingParameter]
        public TransactionalCollection<string> Values
        {
            get
            {
                // The property has no setter. Callers change the contents of the returned
                // collection rather than replace it, and the constructor is the only place in this
                // class that stores it.
                return this._properties.Get<TransactionalCollection<string>>("Values");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for UsbDeviceRedirectionRules\State
        /// </summary>
        public StateDefault State
        {
            // Unlike Values, this State carries no SettingParameter attribute, and its type is
            // StateDefault rather than StateAllowed.
            get
            {
                return this._properties.Get<StateDefault>("State");
            }
            set
            {
                this._properties.Set<StateDefault>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the UsbDeviceRedirectionRules data object
        /// </summary>
        public UsbDeviceRedirectionRules(TransactionalCollection<string> initialValues)
        {
            // The bag is created and the Preparing handler attached before Values is stored. So
            // the Set on the line after them already runs against a bag wired to Validate.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
            // initialValues goes to the bag with no check in this code. Values later returns
            // whatever the bag keeps under this key.
            this._properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }

        /// <summary>
        /// Called on Preparing; there is no rule yet on the contents of Values.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Empty "default" text, GenerateDefaultAccessor set to "true" and the
            // SimpleMultiStringEdit editor appear together in exactly the three list tables in
            // this file. The other tables use SimpleAllowProhibitEdit and a "true" or "false"
            // default. RelatedSettings points back at UsbDeviceRedirection through its internal
            // name, AllowUSBSupport.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\USBDevices" },
                 { "default", @"" },
                 { "GenerateDefaultAccessor", @"true" },
                 { "ExternalName", @"UsbDeviceRedirectionRules" },
                 { "sv", @"P=XA;P=XD,*,*,B;" },
                 { "RelatedSettings", @"AllowUSBSupport" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"USBDeviceRules" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit" },
                 { "Template.InternalName", @"USBDeviceRules" }
            };
        }
    }

    /// <summary>
    /// Plug-and-play setting with a single StateAllowed value. Its metadata differs from the other
    /// USB tables in path and in related settings.
    /// </summary>
    [SettingDataObject]
    public sealed class UsbPlugAndPlayRedirection : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag for State and the event handlers.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for UsbPlugAndPlayRedirection\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Same key and type as the setter; the two must change together.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the UsbPlugAndPlayRedirection data object
        /// </summary>
        public UsbPlugAndPlayRedirection()
        {
            // The bag is created ahead of the Preparing subscription that relies on it.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Reached through Preparing; it does nothing.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // This is the only table with no RelatedSettings key, so a lookup of that key finds
            // nothing. It is also the only one whose Template.Parameter.path is "IO" instead of
            // "VCPolicies".
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\USBDevices" },
                 { "default", @"true" },
                 { "ExternalName", @"UsbPlugAndPlayRedirection" },
                 { "sv", @"P=XA;P=XD,7.0,*,B;" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"IO" },
                 { "Template.Parameter.name", @"AllowPNPRedirection" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowPNPRedirection" }
            };
        }
    }

    /// <summary>
    /// Local app access setting. It is the first of three classes whose metadata uses the machine
    /// phase and whose tables name each other.
    /// </summary>
    [SettingDataObject]
    public sealed class AllowLocalAppAccess : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag backing State.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for AllowLocalAppAccess\State
        /// </summary>
        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // Reads StateAllowed under "State"; keep this matched with the setter.
                return this._properties.Get<StateAllowed>("State");
            }
            set
            {
                this._properties.Set<StateAllowed>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the AllowLocalAppAccess data object
        /// </summary>
        public AllowLocalAppAccess()
        {
            // The bag must be assigned before the next line subscribes to its Preparing event.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Hooked to Preparing with no checks inside.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Template.Parameter.phase is "$t:Phase.Machine", shared only with the two URL list
            // tables; every other table uses "$t:Phase.User". There is no ExternalName key.
            // RelatedSettings names the internal names of both URL list classes.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\LocalAppAccess" },
                 { "default", @"false" },
                 { "sv", @"P=XD,7.0,*,B;" },
                 { "RelatedSettings", @"URLRedirectionBlackList;URLRedirectionWhiteList" },
                 { "Template.Parameter.phase", @"$t:Phase.Machine" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"AllowLocalAppAccess" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"AllowLocalAppAccess" }
            };
        }
    }

    /// <summary>
    /// List setting for URL entries, built like UsbDeviceRedirectionRules: a getter-only "Values"
    /// collection passed in at construction, plus an unattributed StateDefault.
    /// </summary>
    [SettingDataObject]
    public sealed class URLRedirectionBlackList : INotifyPropertyChanged
    {
        /// <summary>
        /// Stores both "Values" and "State" for this instance.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// The property for URLRedirectionBlackList\Values
        /// </summary>
        [SettingParameter]
        public TransactionalCollection<string> Values
        {
            get
            {
                // Callers edit the collection returned here, because no setter exists to replace
                // it.
                return this._properties.Get<TransactionalCollection<string>>("Values");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for URLRedirectionBlackList\State
        /// </summary>
        public StateDefault State
        {
            get
            {
                // Not a SettingParameter; only Values carries that attribute in this class.
                return this._properties.Get<StateDefault>("State");
            }
            set
            {
                this._properties.Set<StateDefault>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the URLRedirectionBlackList data object
        /// </summary>
        public URLRedirectionBlackList(TransactionalCollection<string> initialValues)
        {
            // The bag is built and wired to Validate before the initial collection is stored.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
            // Stores the caller's collection as given; this constructor adds no null check.
            this._properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }

        /// <summary>
        /// Runs on Preparing; there is no rule yet on the list's entries.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings names AllowLocalAppAccess and URLRedirectionWhiteList. Neither entry
            // is an ExternalName, since none of the three local-app tables has that key.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\LocalAppAccess" },
                 { "default", @"" },
                 { "GenerateDefaultAccessor", @"true" },
                 { "sv", @"P=XD,7.0,*,B;" },
                 { "RelatedSettings", @"AllowLocalAppAccess;URLRedirectionWhiteList" },
                 { "Template.Parameter.phase", @"$t:Phase.Machine" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"URLRedirectionBlackList" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit" },
                 { "Template.InternalName", @"URLRedirectionBlackList" }
            };
        }
    }

    /// <summary>
    /// Counterpart of URLRedirectionBlackList with the same members and constructor contract. It
    /// differs only in its names and its RelatedSettings.
    /// </summary>
    [SettingDataObject]
    public sealed class URLRedirectionWhiteList : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag for "Values" and "State".
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// The property for URLRedirectionWhiteList\Values
        /// </summary>
        [SettingParameter]
        public TransactionalCollection<string> Values
        {
            get
            {
                // Getter only; the constructor argument is what callers later see and modify
                // through this property.
                return this._properties.Get<TransactionalCollection<string>>("Values");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for URLRedirectionWhiteList\State
        /// </summary>
        public StateDefault State
        {
            get
            {
                // The StateDefault read must use the same key as the setter below.
                return this._properties.Get<StateDefault>("State");
            }
            set
            {
                this._properties.Set<StateDefault>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the URLRedirectionWhiteList data object
        /// </summary>
        public URLRedirectionWhiteList(TransactionalCollection<string> initialValues)
        {
            // The bag must be created first, because both the subscription and the Set below use
            // it.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
            // The supplied collection becomes the "Values" entry; the class has no other way to
            // set it.
            this._properties.Set<TransactionalCollection<string>>("Values", initialValues);
        }

        /// <summary>
        /// Preparing calls this; it has no checks.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Each of the three local-app tables lists the other two in RelatedSettings, so
            // renaming any of their internal names means editing two other tables. Like the other
            // list tables, it uses SimpleMultiStringEdit and an empty default text.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA\LocalAppAccess" },
                 { "default", @"" },
                 { "GenerateDefaultAccessor", @"true" },
                 { "sv", @"P=XD,7.0,*,B;" },
                 { "RelatedSettings", @"AllowLocalAppAccess;URLRedirectionBlackList" },
                 { "Template.Parameter.phase", @"$t:Phase.Machine" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"URLRedirectionWhiteList" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit" },
                 { "Template.InternalName", @"URLRedirectionWhiteList" }
            };
        }
    }

    /// <summary>
    /// Session clipboard write setting. It is typed State like ReadonlyClipboard and, like it, has
    /// no ExternalName in its metadata.
    /// </summary>
    [SettingDataObject]
    public sealed class RestrictSessionClipboardWrite : INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly bag backing the State-typed value.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }
            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        /// Define the property for RestrictSessionClipboardWrite\State
        /// </summary>
        [SettingParameter]
        public State State
        {
            get
            {
                // The type argument is State; a mismatch with the setter's type would address the
                // entry differently.
                return this._properties.Get<State>("State");
            }
            set
            {
                this._properties.Set<State>("State", value);
            }
        }

        /// <summary>
        /// Constructor for the RestrictSessionClipboardWrite data object
        /// </summary>
        public RestrictSessionClipboardWrite()
        {
            // The bag comes before the Preparing subscription, which needs it.
            this._properties = new TransactionalPropertyBag(this);
            // Setup the delegate for validating instance values
            this._properties.Preparing += delegate(object s, EventArgs e) { Validate(); };
        }

        /// <summary>
        /// Invoked through Preparing; its body is empty.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// [Internal] Provide internal name and path mapping
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709: IdentifiersShouldBeCasedCorrectly", MessageId = "LPT", Justification = "Existing Name")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // The UI_EnabledDisabled key appears in exactly the two tables whose classes use State
            // rather than StateAllowed; its position in the initializer does not affect lookups.
            // RelatedSettings has four semicolon-separated entries. The first,
            // AllowClipboardRedir, is ClipboardRedirection's internal name.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                 { "ObrotroCategory", @"ICA" },
                 { "UI_EnabledDisabled", @"" },
                 { "default", @"false" },
                 { "sv", @"P=XD,7.6,*,B;" },
                 { "RelatedSettings", @"AllowClipboardRedir;SessionClipboardWriteAllowedFormats;RestrictClientClipboardWrite;ClientClipboardWriteAllowedFormats" },
                 { "Template.Parameter.phase", @"$t:Phase.User" },
                 { "Template.Parameter.path", @"VCPolicies" },
                 { "Template.Parameter.name", @"RestrictSessionClipboardWrite" },
                 { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                 { "Template.InternalName", @"RestrictSessionClipboardWrite" }
            };
        }
    }
}
