/*
 * Holds one DPI limit policy setting as a State plus a typed Value, both stored by key in a
 * TransactionalPropertyBag rather than in fields. Reads, writes and change subscribers all go
 * through that bag, and the bag's Preparing event runs Validate. ReadMetadata is static, so
 * callers can read the setting's category, default and editor names without an instance.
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
    public sealed class DPILimit : INotifyPropertyChanged
    {
        #region Constructor
        public DPILimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Every Preparing raised by the bag calls Validate, and Validate's body is empty, so
            // preparation accepts any State and Value.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Manages DPI limits.. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            // The string "State" is the only link between this getter and the setter, so the two
            // must change together.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Manages DPI limits.. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.DPILimitEnum Value
        {
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.DPILimitEnum>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // A new dictionary is built on each call with OrdinalIgnoreCase, so a lookup of
            // "Default" finds "default", and a caller that changes its copy leaves later calls
            // untouched. The default "Unlimited" is stored as text, not as a DPILimitEnum value.
            // There is no ExternalName entry, so reading that key through the indexer throws
            // KeyNotFoundException.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\UniversalPrinting" }
                ,{ "default", "Unlimited" }
                ,{ "enumerationType", "DPILimitEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "DPILimit" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "DPILimit" }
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
