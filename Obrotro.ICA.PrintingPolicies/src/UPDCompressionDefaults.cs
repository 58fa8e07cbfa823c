using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for UPD compression and caching. Value is a free string, not an enum, so no type
    /// limits its content.
    /// </summary>
    [SettingDataObject()]
    public sealed class UPDCompressionDefaults : INotifyPropertyChanged
    {
        #region Constructor
        public UPDCompressionDefaults()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs before commit but is empty, so a badly formed Value string is stored
            // as given.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Manages UPD Compression and Caching defaults. This applications to the Obrotro Universal printer only. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            // State switches the policy on or off. Value holds the option string.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Manages UPD Compression and Caching defaults. This applications to the Obrotro Universal printer only. 
        //</Summary>
        [SettingParameter()]
        public string Value
        {
            // Value may be null or empty, because nothing shown rejects either.
            get { return _properties.Get<string>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // "default" is a comma-separated list of Name=Value pairs, for example
            // "ImageCaching=True". "EditUI" names a custom editor that must understand this
            // format. "RelatedSettings" points at ImageCompressionLimit.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\UniversalPrinting" }
                ,{ "default", "ImageCompression=StandardQuality,HeavyweightCompression=False,ImageCaching=True,FontCaching=True,AllowNonAdminsToModify=False" }
                ,{ "EditUI", "Obrotro.ICA.PrintingPolicies.OptimizationDefaultsEdit" }
                ,{ "RelatedSettings", "ImageCompressionLimit" }
                ,{ "sv", "P=XA;P=XD" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "UPDCompressionDefaults" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" }
                ,{ "Template.InternalName", "UPDCompressionDefaults" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Handlers are stored in the property bag.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion

        #region Validation Logic

        public void Validate()
        {
        }
        #endregion
    }
}
