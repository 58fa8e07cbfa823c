using System.Collections.Generic;
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.CdmPolicies
{
    /// <summary>
    /// Configures whether client drives are mapped as read-only.
    /// </summary>
    [SettingDataObject]
    public sealed class ReadOnlyMappedDrive : INotifyPropertyChanged
    {
        /// <summary>
        ///  A transaction capable bag that stores our properties.
        /// </summary>
        readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReadOnlyMappedDrive()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag prepares a transaction, so any exception thrown there
            // stops the commit; it currently throws nothing.
            _properties.Preparing += (s, e) => Validate();
        }

        /// <summary>
        /// Reads and writes go through the bag under the key "State", so the key must match
        /// exactly; changes are reported from the bag, not from this class.
        /// </summary>
        [SettingParameter]public State State { get { return this._properties.Get<State>("State"); } set { _properties.Set("State", value); } }

        /// <summary>
        /// INotifyPropertyChanged implementation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are kept by the bag against this instance, so they fire for changes made
            // through any property stored in it.
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Validate - exceptions are used to indicate validation failures -e.g. in commit
        /// </summary>
        public void Validate()
        {
        }


        /// <summary>
        /// Read the metadata for this data object
        /// </summary>
        /// <returns>a dictionary of key/values</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are case-insensitive, so adding two keys that differ only in case throws on the
            // second Add.
            var dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            dictionary.Add("ObrotroCategory", "ICA\\FileRedirection");
            // The default is given as the string "false", not as a State value.
            dictionary.Add("default", "false");
            dictionary.Add("UI_EnabledDisabled", "");
            dictionary.Add("ExternalName", "ReadOnlyMappedDrive");
            dictionary.Add("sv", "P=XA,6.5;P=XD,5.2,*,B;");
            dictionary.Add("RelatedSettings", "AllowDriveRedir");
            dictionary.Add("Template.Parameter.phase", "$cpt:Phase.User");
            dictionary.Add("Template.Parameter.path", "CdmPolicies");
            dictionary.Add("Template.Parameter.name", "ReadOnlyMappedDrive");
            dictionary.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            dictionary.Add("Template.InternalName", "ReadOnlyMappedDrive");
            return dictionary;
        }
    }

    /// <summary>
    /// Allowed or not.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum State
    {
        /// <summary>
        /// NotConfigured comes first, so it is the value of default(State).
        /// </summary>
        NotConfigured,
        Enabled,
        Disabled
    }
    
    /// <summary>
    /// Allowed or prohibited.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum StateAllowed
    {
        NotConfigured,
        Allowed,
        Prohibited
    }
}
