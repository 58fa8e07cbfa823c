namespace Obrotro.ICA.CdmPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    #region AsynchronousWrites
    

    /// <summary>
    /// Class AsynchronousWrites.
    /// </summary>
    [SettingDataObjectAttribute()]
    public sealed class AsynchronousWrites : INotifyPropertyChanged
    {
        /// <summary>The _properties</summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Initializes a new instance of the AsynchronousWrites class.
        /// </summary>
        public AsynchronousWrites()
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
        /// Gets or sets the value of the Enabled/Disabled setting.
        /// </summary>
        /// <value>The state.</value>
        [SettingParameterAttribute()]
        public State State
        {
            // Typed as State, so the setting has Enabled and Disabled values; the "State" key must
            // stay the same in the getter and setter.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set<State>("State", value); }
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
            // This is the only setting in these files whose default is "false", stored as text.
            metadata.Add("default", "false");
            // The key is added with an empty value; only its presence is recorded.
            metadata.Add("UI_EnabledDisabled", "");
            metadata.Add("ExternalName", "AsynchronousWrites");
            metadata.Add("sv", "P=XA;P=XD,*,*,B;");
            // Only one related setting is listed, so the value contains no semicolon.
            metadata.Add("RelatedSettings", "AllowDriveRedir");
            metadata.Add("Template.Parameter.phase", "$cpt:Phase.User");
            metadata.Add("Template.Parameter.path", "CdmPolicies");
            // The template name UseAsyncWrites matches the resource keys, not the class name.
            metadata.Add("Template.Parameter.name", "UseAsyncWrites");
            metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metadata.Add("Template.InternalName", "UseAsyncWrites");
            return metadata;
        }
    }
    
    #endregion // AsynchronousWrites
}
