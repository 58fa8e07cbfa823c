using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for which print events are logged. State switches the policy and Value holds the
    /// logging choice.
    /// </summary>
    [SettingDataObject()]
    public sealed class AutoCreationEventLogPreference : INotifyPropertyChanged
    {
        #region Constructor
        public AutoCreationEventLogPreference()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is called on Preparing before commit. It is empty, so no Value is rejected.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Sets the type of events emitted by the print driver mapping and configuration subsystem of the Obrotro Universal Print Server. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            // State is not a setting parameter. Only Value is written through the template.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Sets the type of events emitted by the print driver mapping and configuration subsystem of the Obrotro Universal Print Server. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.AutoCreationEventLogPreferenceOption Value
        {
            // The value is stored under "Value" as AutoCreationEventLogPreferenceOption.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.AutoCreationEventLogPreferenceOption>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // "enumerationType" names ErrorLoggingPreferenceEnum, not the property's type, and
            // "default" must be a member name of that enum. The category is the parent
            // "ICA\\Printing", not a subfolder. "Template.EditUI" is a numeric editor, unlike
            // "EditUI", so the template holds the enum as a number.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing" }
                ,{ "default", "LogErrorsAndWarnings" }
                ,{ "enumerationType", "ErrorLoggingPreferenceEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "ExternalName", "AutoCreationEventLogPreference" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "ErrorLoggingPreference" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "ErrorLoggingPreference" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Handler storage is in the property bag.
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
