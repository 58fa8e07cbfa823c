/*
 * Represents the client printer auto-creation policy setting as a data object whose State and
 * Value are held in a transactional property bag instead of fields. The constructor wires the
 * bag's Preparing event to Validate. PropertyChanged subscriptions pass straight to the bag, so
 * the bag is the single store for both values and change notices. ReadMetadata is static and
 * returns the setting's descriptive table.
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
    public sealed class ClientPrinterAutoCreation : INotifyPropertyChanged
    {
        #region Contruction

        public ClientPrinterAutoCreation()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs each time the bag raises Preparing; the sender and event arguments are
            // ignored.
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
        public AutoCreateClientPrinters Value
        {
            get { return _properties.Get<AutoCreateClientPrinters>(); }
            set { _properties.Set(value); }
        }

        #endregion

        #region Public Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            // The bag keeps the handlers, with this object as sender, so the class holds no
            // delegate field of its own.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Each call builds a fresh dictionary, so a caller may change it freely. Keys match
            // ordinally without regard to case, so "Default" finds the "default" entry.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ExternalName", "ClientPrinterAutoCreation" },
                { "sv", "P=XA;P=XD" },
                { "default", "All" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "AutoCreateClientPrinters" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "AutoCreateClientPrinters" },
                { "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                { "enumerationType", "AutoCreateClientPrintersEnum" },
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
            };
        }

        #endregion

        #region Private/Protected Members

        private readonly TransactionalPropertyBag _properties;

        #endregion

    }
}
