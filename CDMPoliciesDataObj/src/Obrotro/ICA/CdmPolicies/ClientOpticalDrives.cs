namespace Obrotro.ICA.CdmPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    #region ClientOpticalDrives
    

    /// <summary>
    /// Class ClientOpticalDrives.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class ClientOpticalDrives : INotifyPropertyChanged
    {
        /// <summary>The _properties</summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the ClientOpticalDrives class.
        /// </summary>
        public ClientOpticalDrives()
        {
            // The bag takes this object as its owner, and the PropertyChanged add and remove
            // accessors also pass this.
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag raises Preparing, so any check added to Validate is
            // applied before a change goes through.
            _properties.Preparing += (s, e) =>
            {
                Validate();
            };
        }

        
        /// <summary>
        /// Gets or sets the value of the Allowed/Prohibited setting.
        /// </summary>
        /// <value>The state.</value>
        [SettingParameterAttribute()]
        public StateAllowed State
        {
            // Typed as StateAllowed, so the setting has Allowed and Prohibited values rather than
            // Enabled and Disabled; the "State" key must stay the same in the getter and setter.
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set<StateAllowed>("State", value); }
        }
        

        /// <summary>
        /// Occurs when one of this object's properties is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are stored in the property bag instead of a field-backed event, so
            // notifications come from the bag's own change tracking.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Validates the state of this object.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns metadata about this Data Object to be stored in the registry.
        /// </summary>
        /// <returns>The Data Object's metadata.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are compared case-insensitively, so adding a key that differs from an existing
            // one only by case throws ArgumentException.
            Dictionary<string, string> metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metadata.Add("ObrotroCategory", "ICA\\FileRedirection");
            metadata.Add("default", "true");
            // ExternalName differs from the internal name AllowCdromDrives, which is the name used
            // by the template parameters and resource keys.
            metadata.Add("ExternalName", "ClientOpticalDrives");
            metadata.Add("sv", "P=XA;P=XD,*,*,B;");
            // The entries are separated by semicolons and name the settings linked to this one.
            metadata.Add("RelatedSettings", "AllowDriveRedir;AutoConnectDrives");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.User");
            metadata.Add("Template.Parameter.path", "CdmPolicies");
            // This name must match Template.InternalName below.
            metadata.Add("Template.Parameter.name", "AllowCdromDrives");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metadata.Add("Template.InternalName", "AllowCdromDrives");
            return metadata;
        }
    }
    
    #endregion // ClientOpticalDrives
}
