/*
 * Holds the automatic image compression limit policy as a StateDefault State plus an
 * ImageCompressionTypeEnum Value, both stored by string key in a TransactionalPropertyBag.
 * Property reads and writes, change subscriptions and the Preparing step all go through that one
 * bag, and Preparing calls the empty Validate. ReadMetadata supplies static editor and template
 * data, and UPDCompressionDefaults names this setting in its RelatedSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    [SettingDataObject()]
    public sealed class ImageCompressionLimit : INotifyPropertyChanged
    {
        #region Constructor
        public ImageCompressionLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // The lambda ignores sender and args and only runs Validate, so any check placed in
            // Validate runs on each Preparing without touching this line.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Manages Automatic Image Compression Limits. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Manages Automatic Image Compression Limits. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.ImageCompressionTypeEnum Value
        {
            // Get is given ImageCompressionTypeEnum explicitly, and that type must agree with what
            // Set stores under "Value".
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.ImageCompressionTypeEnum>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // EditUI names an enumeration editor while Template.EditUI names a numeric one, so the
            // two keys carry different editors for the same setting. enumerationType equals the
            // Value property's type name, and the default "LosslessCompression" is kept as text.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\UniversalPrinting" }
                ,{ "default", "LosslessCompression" }
                ,{ "enumerationType", "ImageCompressionTypeEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "ImageCompressionLimit" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "ImageCompressionLimit" }
            };
        }

        #region Change Notification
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
