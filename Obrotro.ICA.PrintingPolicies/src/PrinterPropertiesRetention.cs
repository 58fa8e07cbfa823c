/*
 * Represents the printer properties retention policy setting as a data object; State and Value
 * live in a transactional property bag, not in fields. The constructor hooks Validate to the bag's
 * Preparing event. The PropertyChanged accessors forward subscriptions to the bag with this object
 * as sender. The static ReadMetadata supplies the setting's descriptive table, including its
 * default and the enumeration type used for editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.PrintingPolicies
{
    [SettingDataObject]
    public sealed class PrinterPropertiesRetention : INotifyPropertyChanged
    {
        #region Contruction

        public PrinterPropertiesRetention()
        {
            // The bag must exist before the Preparing subscription below and before any property
            // access, since every accessor goes through it.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        #endregion

        #region Properties

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>(); }
            set { _properties.Set(value); }
        }

        [SettingParameter]
        public PrinterPropertiesRetentionOption Value
        {
            get { return _properties.Get<PrinterPropertiesRetentionOption>(); }
            set { _properties.Set(value); }
        }

        #endregion

        #region Public Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Returns a new case-insensitive dictionary per call, so one caller's edits don't
            // reach another. A duplicate key in this initializer would throw ArgumentException
            // when the method runs.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ExternalName", "PrinterPropertiesRetention" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "default", "FallbackToHost" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "RetainPrinterProperties" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "RetainPrinterProperties" },
                { "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                { "enumerationType", "RetainPrinterPropertiesEnum" },
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
            };
        }

        #endregion

        #region Private/Protected Members

        private readonly TransactionalPropertyBag _properties;

        #endregion
        
    }
}
