/*
 * Defines multimedia policy settings and the enums their values use. Each setting class keeps its
 * State and Value in a TransactionalPropertyBag built in the constructor. It passes
 * PropertyChanged subscriptions on to that bag and calls Validate when the bag raises Preparing.
 * The static ReadMetadata methods return key/value tables describing each setting, such as
 * category, default, enumeration type and edit UI names.
 */
namespace Obrotro.ICA.MultimediaPolicies
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    [SettingDataObject]
    public sealed class VideoQuality : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds every property value under a string key, so each getter and its setter must use
        /// the same key, "State" or "Value".
        /// </summary>
        readonly TransactionalPropertyBag _properties;

        public VideoQuality()
        {
            _properties = new TransactionalPropertyBag(this);
            // Hooks Validate to the bag's Preparing event, so any checks placed in Validate run
            // each time the bag raises it.
            _properties.Preparing += (s, e) => this.Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }


        /// <summary>
        /// Value can be: Unconfigured, P1080, P720, P480, P380, P240
        /// </summary>
        [SettingParameter]
        public TranscodingVideoQualityOption Value
        {
            get { return _properties.Get<TranscodingVideoQualityOption>("Value"); }
            set { _properties.Set("Value", value); }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are given to the bag together with this object instead of being kept in a
            // delegate field on the class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Builds a new dictionary on each call, so a caller can change its copy without affecting
        /// later calls. Keys are compared ignoring case, so looking up "Default" finds the
        /// "default" entry.
        /// </summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\Multimedia" },
				{ "default", "Unconfigured" },
				{ "enumerationType", "EnumTranscodingVideoQuality" },
				{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
				{ "ExternalName", "VideoQuality" },
				{ "sv", "P=XD,7.0,*,B;" },
				{ "Template.Parameter.phase", "$cpt:Phase.User" },
				{ "Template.Parameter.path", "MultimediaPolicies" },
				{ "Template.Parameter.name", "VideoQuality" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
				{ "Template.InternalName", "VideoQuality" },
            };
        }
    }
    [SettingDataObject]
    public sealed class VideoLoadManagement : INotifyPropertyChanged
    {
        readonly TransactionalPropertyBag _properties;

        public VideoLoadManagement()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => this.Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }


        /// <summary>
        /// Value can be: Unconfigured, SFSR, SFCR, CFCR
        /// </summary>
        [SettingParameter]
        public EnumVideoLoadManagement Value
        {
            get { return _properties.Get<EnumVideoLoadManagement>("Value"); }
            set { _properties.Set("Value", value); }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Unlike the VideoQuality table, this one has no ExternalName entry. Its
            // "enumerationType" value equals the C# name of EnumVideoLoadManagement, which sets no
            // InternalName.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "ObrotroCategory", "ICA\\Multimedia" },
				{ "default", "Unconfigured" },
				{ "enumerationType", "EnumVideoLoadManagement" },
				{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
				{ "sv", "P=XD,7.6,*,B;" },
				{ "Template.Parameter.phase", "$cpt:Phase.User" },
				{ "Template.Parameter.path", "MultimediaPolicies" },
				{ "Template.Parameter.name", "VideoLoadManagement" },
				{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
				{ "Template.InternalName", "VideoLoadManagement" },
            };
        }
    }

    [SettingEnumAttribute(IsState=true)]
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification="This is an implementation decision")]
    public enum StateDefault
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2.
        /// </summary>
        NotConfigured,
        Enabled,
        UseDefault
    }

    [SettingEnumAttribute(InternalName="EnumFlashBehavior")]
    public enum FlashBehaviorOption {
        /// <summary>
        /// Stored numbers and display Index differ. Block is 2 but shown first at Index 0, Disable
        /// is 0 at Index 1, and Enable is 1 at Index 2. Casting to int gives the stored number, not
        /// the display position.
        /// </summary>
        [SettingEnumValue(Index=0)]
        Block = 2,
        [SettingEnumValue(Index=1)]
        Disable = 0,
        [SettingEnumValue(Index=2)]
        Enable = 1
    }

    [SettingEnumAttribute]
    public enum EnumHDXFlashLoadManagement {
        Unconfigured,
        SmallContent,
        SmallContentWRedirection,
        NoServerSide
    }

    [SettingEnumAttribute]
    public enum EnumVideoLoadManagement {
        Unconfigured,
        SFSR,
        SFCR,
        CFCR
    }

    [SettingEnumAttribute(InternalName="EnumSoundQuality")]
    public enum AudioQualityOption {
        Low,
        Medium,
        High
    }

    [SettingEnumAttribute(InternalName="EnumTranscodingVideoQuality")]
    public enum TranscodingVideoQualityOption {
        /// <summary>
        /// Unconfigured is 0, so it is the enum's default value. It is also the name the metadata
        /// tables give as "default".
        /// </summary>
        Unconfigured,
        P1080,
        P720,
        P480,
        P380,
        P240,
    }

    [SettingEnumAttribute(IsState = true)]
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification="This is an implementation decision")]
    public enum State
    {
        /// <summary>
        /// Shares the names and values 0 and 1 with StateDefault, but value 2 means Disabled here
        /// instead of UseDefault.
        /// </summary>
        NotConfigured,
        Enabled,
        Disabled,
    }

    [SettingEnumAttribute(IsState = true)]
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification="This is an implementation decision")]
    public enum StateAllowed
    {
        NotConfigured,
        Allowed,
        Prohibited
    }

    public enum FlashUrlAction
    {
        /// <summary>
        /// Unlike the other enums here, this one has no setting attribute. Its values are Client 0,
        /// Server 1 and Block 2.
        /// </summary>
        Client,
        Server,
        Block
    }
}
