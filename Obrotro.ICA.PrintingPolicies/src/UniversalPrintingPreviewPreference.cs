using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for universal print preview behaviour, with State and an enum Value.
    /// </summary>
    [SettingDataObject()]
    public sealed class UniversalPrintingPreviewPreference : INotifyPropertyChanged
    {
        #region Constructor
        public UniversalPrintingPreviewPreference()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on Preparing before commit. It is empty.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Manages whether the universal print preview will be automatically exited upon print. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            // State is kept apart from the Value parameter.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Manages whether the universal print preview will be automatically exited upon print. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.UniversalPrintingPreviewPreferenceOption Value
        {
            // The getter's type must match the type stored by the setter under "Value".
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.UniversalPrintingPreviewPreferenceOption>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // There is no "ExternalName" entry, unlike most settings here. "default" must spell a
            // member of UniversalPrintingPreviewPreferenceEnum exactly, apart from case only if
            // the consumer ignores case. The template edits the value as a number.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\UniversalPrinting" }
                ,{ "default", "GenericOffAutoCreatedOff" }
                ,{ "enumerationType", "UniversalPrintingPreviewPreferenceEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "UniversalPrintingPreviewPreference" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "UniversalPrintingPreviewPreference" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Subscriptions go to the property bag.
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
