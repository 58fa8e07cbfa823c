/*
 * Holds the default client printer policy setting in a transactional property bag, with a single
 * string Value and a derived option and specific printer name. Writes through Value,
 * DefaultPrinterOption or SpecificDefaultPrinter all go through the Value setter. That setter
 * validates the string, updates the option and name in the bag, and then stores Value itself.
 * Option keywords are compared case-insensitively, and any other non-empty string must be a
 * two-part UNC path. The bag's Preparing event reruns validation, and static helpers supply
 * display text and setting metadata.
 */
namespace Obrotro.ICA.PrintingPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;
    using Obrotro.ICA.PrintingPolicies.Properties;

    /// <summary>
    /// This is the generated data object which is modified to have the desired behavior
    /// </summary>
    [SettingDataObject]
    public sealed class DefaultClientPrinter : IHaveDefaultPrinter, INotifyPropertyChanged
    {
        /// <summary>
        /// Bag key for the stored DefaultPrinterOption.
        /// </summary>
        private const string _defaultPrinterOption = "DefaultPrinterOption";
        /// <summary>
        /// Bag key for the printer path used when the option is SpecificPrinter.
        /// </summary>
        private const string _specificPrinterName = "SpecificDefaultPrinter";

        /// <summary>
        /// Internal property bag that uses transactions
        /// </summary>
        private readonly TransactionalPropertyBag _properties = null;

        /// <summary>
        /// Turns a stored Value into display text: ClientDefault and DoNotAdjust become localized
        /// strings, while null, empty, NotConfigured and printer paths are returned unchanged.
        /// </summary>
        public static string FormatValue(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Equals(DefaultPrinterOption.NotConfigured.ToString(), StringComparison.OrdinalIgnoreCase))
                return value;
            if (value.Equals(DefaultPrinterOption.ClientDefault.ToString(), StringComparison.OrdinalIgnoreCase))
                return Strings.SetDefaultPrinterToClientsMainPrinter;
            if (value.Equals(DefaultPrinterOption.DoNotAdjust.ToString(), StringComparison.OrdinalIgnoreCase))
                return Strings.DoNotAdjustDefaultPrinter;

            return value;
        }

        /// <summary>
        /// Implement this method to set up the default state for this object.
        /// Gets called from constructor and readxml.
        /// </summary>
        private void OnInitialize()
        {
            // Matches the "default" entry of ReadMetadata, so a new object starts as ClientDefault
            // with no printer name.
            _properties.Set(_defaultPrinterOption, DefaultPrinterOption.ClientDefault);
            _properties.Set(_specificPrinterName, string.Empty);
        }

        /// <summary>
        /// Implement this method to perform additional work that you need to do when
        /// the Value property is changed.
        /// </summary>
        /// <param name="value">The value that it is changing to.</param>
        private void OnValueChanging(string value)
        {
            // Validation comes first, so a rejected string throws before UpdateProperties touches
            // the option or name.
            ValidatePrinter(value);
            UpdateProperties(value);
        }

        private void OnValidate()
        {
            // Rechecks the stored Value, so a bad value is caught even if it reached the bag
            // without going through the Value setter.
            ValidatePrinter(Value);
        }

        #region Public Printer Options
        /// <summary>
        /// Printer option
        /// </summary>
        public DefaultPrinterOption DefaultPrinterOption
        {
            get { return _properties.Get<DefaultPrinterOption>(_defaultPrinterOption); }
            set
            {
                if (DefaultPrinterOption == value)
                    return;
                // Setting DoNotAdjust gives Value "DoNotAdjust", which selects DoNotAdjust and
                // clears the name in UpdateProperties. Setting SpecificPrinter gives Value an
                // empty string, which keeps any name already stored.
                Value = value == DefaultPrinterOption.SpecificPrinter ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// Printer is selected as the SpecificDefaultPrinter
        /// </summary>
        public string SpecificDefaultPrinter
        {
            get { return _properties.Get<string>(_specificPrinterName); }
            set
            {
                if (SpecificDefaultPrinter == value)
                    return;
                // The name goes through Value, so it is validated and also forces the option to
                // SpecificPrinter.
                Value = value;
            }
        }
        #endregion

        #region ValidatePrinter
        /// <summary>
        /// Validate if the input value is a printer
        /// </summary>
        /// <param name="value"></param>
        internal static void ValidatePrinter(string value)
        {
            // Empty strings and the three keywords need no path check. SpecificPrinter is not in
            // this list, so its name text is checked as a path.
            if (string.IsNullOrEmpty(value) || value.Equals(DefaultPrinterOption.NotConfigured.ToString(), StringComparison.OrdinalIgnoreCase)
            || value.Equals(DefaultPrinterOption.ClientDefault.ToString(), StringComparison.OrdinalIgnoreCase)
            || value.Equals(DefaultPrinterOption.DoNotAdjust.ToString(), StringComparison.OrdinalIgnoreCase))
                return;

            try
            {
                //Unc path should start with \\ and include two segements. e.g. \\Print\Printer1.
                var uncPath = new Uri(value);
                // For \\Print\Printer1 the Uri segments are "/" and "Printer1", which is two, so
                // it passes. \\Print\Share\Printer1 has three segments and is rejected. This
                // exception is not caught below, so it propagates as is.
                if (!uncPath.IsUnc || uncPath.Segments.Length != 2)
                    throw new InvalidOperationException(Strings.ErrorUNCPath(value));
            }
            catch (UriFormatException ex)
            {
                // A relative string such as Printer1 cannot be parsed as an absolute Uri and lands
                // here. It is wrapped, so callers see only InvalidOperationException.
                throw new InvalidOperationException(Strings.ErrorUNCPath(value), ex);
            }
        }
        #endregion

        #region UpdateProperties
        /// <summary>
        /// Updates Default client printer properties
        /// </summary>
        /// <param name="value"></param>
        private void UpdateProperties(string value)
        {
            // Null and empty select SpecificPrinter but keep the stored printer
            // name. This lets the option setter switch to SpecificPrinter before a path is typed.
            if (string.IsNullOrEmpty(value))
                _properties.Set(_defaultPrinterOption, DefaultPrinterOption.SpecificPrinter);
            else if (value.Equals(DefaultPrinterOption.NotConfigured.ToString(), StringComparison.OrdinalIgnoreCase))
                _properties.Set(_defaultPrinterOption, DefaultPrinterOption.NotConfigured);
            else if (value.Equals(DefaultPrinterOption.ClientDefault.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // Switching to a keyword option clears the stored path, so a later empty Value
                // does not bring back an old printer.
                _properties.Set(_defaultPrinterOption, DefaultPrinterOption.ClientDefault);
                _properties.Set(_specificPrinterName, string.Empty);
            }
            else if (value.Equals(DefaultPrinterOption.DoNotAdjust.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                _properties.Set(_defaultPrinterOption, DefaultPrinterOption.DoNotAdjust);
                _properties.Set(_specificPrinterName, string.Empty);
            }
            else
            {
                _properties.Set(_defaultPrinterOption, DefaultPrinterOption.SpecificPrinter);
                // Any value that is not a keyword has already passed ValidatePrinter, so it is
                // treated as the printer path.
                _properties.Set(_specificPrinterName, value);
            }
        }
        #endregion

        public DefaultClientPrinter()
        {
            // The bag must exist before OnInitialize, which writes to it.
            _properties = new TransactionalPropertyBag(this);
            // Validation runs whenever the bag raises Preparing.
            _properties.Preparing += (s, e) => Validate();
            OnInitialize();
        }

        public StateDefault State
        {
            // State is kept under a literal key and has no validation or side effects.
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set
            {
                // The option and name are updated before Value is stored, so handlers raised by
                // those sets see the old Value.
                OnValueChanging(value);
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // The bag owns the handlers and gets this object as the sender.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            OnValidate();
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // The keys are case-insensitive, so lookups such as "Default" and "default" find the
            // same entry.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing" },
                { "default", "ClientDefault" },
                { "EditUI", "Obrotro.ICA.PrintingPolicies.DefaultClientPrinterEdit" },
                { "sv", "P=XA;P=XD" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "DefaultClientPrinter" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "DefaultClientPrinter" }
            };
        }
    }
}
