/*
 * Represents the client printer naming policy setting as a data object, with State and Value
 * stored in a transactional property bag rather than fields. Creating the object wires the bag's
 * Preparing event to Validate. PropertyChanged subscriptions are handed to the bag, so value
 * storage and change notices share one owner. ReadMetadata is static and needs no instance.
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
    public sealed class ClientPrinterNames : INotifyPropertyChanged
    {
        #region Contruction

        public ClientPrinterNames()
        {
            _properties = new TransactionalPropertyBag(this);
            // The handler is attached once per instance, so Validate runs on every Preparing the
            // bag raises for this object.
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
        public ClientPrinterNamesOption Value
        {
            get { return _properties.Get<ClientPrinterNamesOption>(); }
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
            // This table has no ExternalName key, so reading that key through the indexer throws
            // KeyNotFoundException. Use TryGetValue where the key may be absent.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "sv", "P=XA;P=XD,5.0,5.6" },
                { "default", "StandardPrinterNames" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "ClientPrinterNames" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "ClientPrinterNames" },
                { "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
                { "enumerationType", "ClientPrinterNamesEnum" },
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
            };
        }

        #endregion

        #region Private/Protected Members

        private readonly TransactionalPropertyBag _properties;

        #endregion

    }
}
