using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for the EMF processing mode, with State and an EMFProcessingModeTypeEnum Value.
    /// </summary>
    [SettingDataObject()]
    public sealed class EMFProcessingMode : INotifyPropertyChanged
    {
        #region Constructor
        public EMFProcessingMode()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs before commit through Preparing. It is empty.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Manages the EMF processing mode for the Universal Print Server, i.e: how EMF files will be passed to the printer. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            // State is not a setting parameter. Only Value is.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Manages the EMF processing mode for the Universal Print Server, i.e: how EMF files will be passed to the printer. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.EMFProcessingModeTypeEnum Value
        {
            // The enum is stored and read under "Value".
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.EMFProcessingModeTypeEnum>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // "default" is "SpoolDirectlyToPrinter", which must be a member name of
            // EMFProcessingModeTypeEnum. With a numeric template editor, reordering the enum
            // changes how stored numbers are read.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\UniversalPrinting" }
                ,{ "default", "SpoolDirectlyToPrinter" }
                ,{ "enumerationType", "EMFProcessingModeTypeEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "EMFProcessingMode" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "EMFProcessingMode" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Subscriptions are passed to the property bag.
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
