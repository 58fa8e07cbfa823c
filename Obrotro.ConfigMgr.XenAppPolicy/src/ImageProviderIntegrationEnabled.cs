using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrotro.ConfigMgr.XenAppPolicy.Properties;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ConfigMgr.XenAppPolicy
{
    /// <summary>
    /// An on/off setting with no Value. State itself is the parameter, which is why it uses State
    /// rather than StateDefault.
    /// </summary>
    [SettingDataObject()]
    public sealed class ImageProviderIntegrationEnabled
        : INotifyPropertyChanged
    {    
          /// <summary>Value of the State setting.</summary>
        [SettingParameter()]
        public State State
        {
            get { return _properties.Get<State>("State"); }
            set { _properties.Set<State>("State", value); } 
        }

        /// <summary>
        /// With no Value property, this bag holds only State.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>Initializes a new instance of the ImageProviderIntegrationEnabled class.</summary>
        public ImageProviderIntegrationEnabled()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += 
                (s, e) =>
                {
                    // Validate is empty, so Preparing never throws for this setting.
                    Validate();
                };
        }

        /// <summary>PropertyChanged event. Subscribe to receive notifications when a value in the object changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Program code that invokes this method will be notified of parsing errors and other
        /// issues with particular setting property values when the method is invoked.
        /// This method must be explicitly invoked; it is not invoked automatically once program
        /// code accesses a setting property value.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>Reads object metadata from an instance of the setting data object.
        /// This method is required to support Policy Mangement integration.</summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Add metadata to instance
            Dictionary<string, string> metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            metadata.Add("ObrotroCategory", @"ConfigMgr");

            // A default of true combined with UI_EnabledDisabled presents this setting in the
            // editor as an enabled/disabled switch.
            metadata.Add("default", @"true");
            // The key alone carries the meaning; its value is left as an empty string.
            metadata.Add("UI_EnabledDisabled", String.Empty);
            metadata.Add("sv", "P=XA,6.5,6.5;P=XD,7.1,*,B;");
            metadata.Add("Template.Parameter.phase", @"$cpt:Phase.Machine");
            metadata.Add("Template.Parameter.path", @"ConfigMgr\XenApp Agent");
            // The template name differs from the class name and InternalName, so renaming one does
            // not rename the others.
            metadata.Add("Template.Parameter.name", @"PvsIntegrationEnabled");
            metadata.Add("Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metadata.Add("Template.InternalName", @"ImageProviderIntegrationEnabled");

            return metadata;
        }
    }
}
