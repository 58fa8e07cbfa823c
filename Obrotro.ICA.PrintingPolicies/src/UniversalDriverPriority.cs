/*
 * Represents the universal driver priority policy setting, a list of entries kept as one
 * semicolon-separated string. State and the string Value live in a transactional property bag,
 * while the Values collection holds the same list item by item. Setting Value splits the string
 * into Values; reading Value joins Values back and stores the result first, so the collection is
 * what a reader of Value sees. The bag's Preparing event runs Validate, which hands off to
 * OnValidate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Linq.Expressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.PrintingPolicies
{
    [SettingDataObject]
    public sealed class UniversalDriverPriority : INotifyPropertyChanged
    {
        #region Contruction

        public UniversalDriverPriority()
        {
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
        public string Value
        {
            get
            {
                // Refreshing from Values before reading means edits made through the collection
                // show up here. Since Values starts empty, reading before any set gives an empty
                // string.
                OnGetValue();
                return _properties.Get<string>();
            }
            set
            {
                _properties.Set(value);
                // Populating after storing keeps Values in step with the new string.
                OnValueChanged();
            }
        }

        private TransactionalCollection<string> _values = new TransactionalCollection<string>();
        public TransactionalCollection<string> Values
        {
            get { return _values; }
        }

        private void OnValueChanged()
        {
            PopulateValuesCollection();
        }

        private void SerializeValuesCollection()
        {
            StringBuilder serializedValues = new StringBuilder();
            int count = 0;

            foreach (string item in _values)
            {
                serializedValues.Append(item);

                ++count;
                // The separator goes after every item but the last: EMF, XPS and PS give
                // "EMF;XPS;PS", and an empty collection gives an empty string.
                if (count != _values.Count)
                    serializedValues.Append(";");
            }

            _properties.Set(() => Value, serializedValues.ToString());
        }

        private void PopulateValuesCollection()
        {
            char[] delimiters = { ';' };
            // Falls back to an empty string when nothing is stored. Empty pieces are dropped, so
            // "EMF;;XPS;" yields EMF and XPS, while duplicates are kept.
            string[] values = _properties.Get(() => Value, string.Empty).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

            // Clearing first makes the collection a full replacement, not a merge with earlier
            // items.
            _values.Clear();
            foreach (string value in values)
            {
                _values.Add(value);
            }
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
            OnValidate();
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ExternalName", "UniversalDriverPriority" },
                { "sv", "P=XA;P=XD" },
                { "default", "EMF;XPS;PCL5c;PCL4;PS" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "UPDDriverPreference" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "UPDDriverPreference" },
                { "EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit" },
                { "ObrotroCategory", "ICA\\Printing\\Drivers" },
                { "LegacyName0", "ICA\\Printing\\UniversalPrinting\\UniversalDriverPriority" }
            };
        }

        #endregion

        #region Private/Protected Members

        private readonly TransactionalPropertyBag _properties;

        private void OnValidate()
        {
        }

        private void OnGetValue()
        {
            SerializeValuesCollection();
        }

        #endregion
    }
}
