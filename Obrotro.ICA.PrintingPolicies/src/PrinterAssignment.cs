using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.PrintingPolicies.Properties;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;

namespace Obrotro.ICA.PrintingPolicies {
    /// <summary>
    /// A printer assignment encapsulates a set of GPP printer mapping rules (<see cref="PrinterInfo"/>) and a list of filters to which the mapping rules should apply.
    /// When the policy is applied to the client computer, the first <see cref="PrinterAssignment"/> with a filter that the client matches is used to map printers.
    /// </summary>
    /// <remarks>This class is used by GPOWDPrinterAssignmentsDataObject and GPOWDEdtPrinterAssignmentsDataObject. 
    /// Changes to the serialized members of the class require changes to the data objects.</remarks>
    [DataContract(Name = "A")]
    public class PrinterAssignment : IHaveDefaultPrinter, INotifyPropertyChanged {
        /// <summary>
        /// The printers are serialized as a collection under "PIs". The filters are not serialized
        /// here; they go through SerializedFilters under "F".
        /// </summary>
        [DataMember(Name = "PIs")]
        TransactionalCollection<PrinterInfo> _sessionPrinters;
        /// <summary>
        /// Created lazily in Filters so that the validation handler is attached however the object
        /// was created, including by the serializer, which runs no field initializers.
        /// </summary>
        TransactionalCollection<string> _filters;

        /// <summary>
        /// Callers outside the assembly get assignments through CreateNewItem or the serializer,
        /// not by constructing them.
        /// </summary>
        internal PrinterAssignment() {
        }

        #region Properties

        /// <summary>
        /// Controls whether or not Boardwalk should update the user's profile to set a specific printer as the default printer.
        /// </summary>
        /// <value>One of the values of <see cref="DefaultPrinterOption"/>.</value>
        public DefaultPrinterOption DefaultPrinterOption {
            get {
                // For better validation behavior, if the default option is Specific but there is no specific
                // printer, say Not Configured instead.
                if (_defaultPrinterOption == DefaultPrinterOption.SpecificPrinter && string.IsNullOrEmpty(SpecificDefaultPrinter)) {
                    return DefaultPrinterOption.NotConfigured;
                }
                return _defaultPrinterOption;
            }
            set {
                // The raw value is stored unmasked, so setting SpecificPrinter before a printer
                // exists is allowed; the getter hides it until a printer is set.
                _defaultPrinterOption = value;
                OnPropertyChanged("DefaultPrinterOption");
            }
        }
        DefaultPrinterOption _defaultPrinterOption;

        /// <summary>
        /// A printer path, in the form "\\Host\Queue". It will be set as the default printer in the user's profile when the printer is mapped.
        /// </summary>
        public string SpecificDefaultPrinter {
            get {
                return _specificDefaultPrinter;
            }
            set {
                // An invalid path throws before the field or event changes. A valid one is
                // normalized first, e.g. "\\Host\Queue\" is stored as "\\Host\Queue".
                _specificDefaultPrinter = ValidateDefaultPrinter(value);
                OnPropertyChanged("SpecificDefaultPrinter");

                // Automatically set DefaultPrinterOption = SpecificPrinter when a printer is selected
                if (!string.IsNullOrEmpty(value)) {
                    this.DefaultPrinterOption = DefaultPrinterOption.SpecificPrinter;
                }
            }
        }
        string _specificDefaultPrinter = string.Empty;

        /// <summary>
        /// Gets the list of mapped printers. Each has individual settings for auto-creation and session printing preferences.
        /// </summary>
        /// <value>A list of <see cref="PrinterInfo"/> items.</value>
        public TransactionalCollection<PrinterInfo> SessionPrinters {
            get {
                if (_sessionPrinters == null) {
                    // Deferred initialization allows the serializer to set up its own object, instead of creating one we don't need.
                    _sessionPrinters = new TransactionalCollection<PrinterInfo>();
                }
                return _sessionPrinters;
            }
        }

        /// <summary>
        /// Gets the list of filters to control whether or not the user's session printer mappings are applied.
        /// </summary>
        /// <value>A collection of client IP address ranges and/or computer names, in the form "10.91.130.28-10.91.130.174", "10.91.130.28", "10.91.130.1/24", or "Host"</value>
        /// <remarks>Order in which filters are evaluated is not specified and should not matter - only valid filters should be in the list.</remarks>
        public TransactionalCollection<string> Filters {
            get {
                if (_filters == null) {
                    // Deferred initialization allows the serializer to set up its own object, instead of creating one we don't need.
                    _filters = new TransactionalCollection<string>();
                    // Each addition or replacement is validated as it happens. On failure the
                    // change is undone by removing the new items and re-adding the replaced ones,
                    // then the error is rethrown so the caller's Add fails.
                    _filters.InternalCollectionChanged += (s, e) => {
                        try {
                            if (e.NewItems != null) {
                                foreach (string filter in e.NewItems) {
                                    ValidateFilter(filter); // Ensure collection only has valid filters
                                }
                            }
                        } catch (Exception) {
                            var me = (TransactionalCollection<string>)s;
                            if (e.NewItems != null) {
                                foreach (string filter in e.NewItems) {
                                    me.Remove(filter);
                                }
                            }
                            if (e.OldItems != null) {
                                foreach (string filter in e.OldItems) {
                                    me.Add(filter);
                                }
                            }
                            // Plain rethrow keeps the original validation exception and stack
                            // trace for the caller.
                            throw;
                        }
                    };
                }
                return _filters;
            }
        }

        #endregion


        #region Serialization-related members

        /// <summary>
        /// The set of filters is serialized to a string.
        /// </summary>
        [DataMember(Name = "F")]
        string SerializedFilters {
            get { return string.Join(";", Filters.ToArray()); }
            set {
                // An empty string means no filters. Splitting it would yield one empty entry,
                // which would be added and validated as a filter.
                if (!string.IsNullOrEmpty(value)) {
                    foreach (string filter in value.Split(';')) {
                        // Each stored filter passes through the Filters validation handler, so an
                        // invalid stored filter makes deserialization throw.
                        Filters.Add(filter);
                    }
                }
            }
        }


        /// <summary>
        /// DefaultPrinterOption and SpecificDefaultPrinter are serialized to the same member.
        /// </summary>
        [DataMember(Name = "DP")]
        internal string SerializedDefaultPrinter {
            get {
                // ClientDefault and DoNotAdjust are stored by enum name, a specific printer by its
                // path. NotConfigured and a SpecificPrinter without a printer both become an empty
                // string.
                switch (DefaultPrinterOption) {
                    case DefaultPrinterOption.DoNotAdjust:
                    case DefaultPrinterOption.ClientDefault:
                        return DefaultPrinterOption.ToString();
                    case DefaultPrinterOption.SpecificPrinter:
                        return SpecificDefaultPrinter;
                    default:
                        return string.Empty;
                }
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    // The option is set before the printer. Clearing the printer never changes the
                    // option; only a non-empty printer forces SpecificPrinter.
                    DefaultPrinterOption = DefaultPrinterOption.NotConfigured;
                    SpecificDefaultPrinter = string.Empty;
                } else if (value.Equals(DefaultPrinterOption.ClientDefault.ToString(), StringComparison.OrdinalIgnoreCase)) {
                    DefaultPrinterOption = DefaultPrinterOption.ClientDefault;
                    SpecificDefaultPrinter = string.Empty;
                } else if (value.Equals(DefaultPrinterOption.DoNotAdjust.ToString(), StringComparison.OrdinalIgnoreCase)) {
                    DefaultPrinterOption = DefaultPrinterOption.DoNotAdjust;
                    SpecificDefaultPrinter = string.Empty;
                } else {
                    DefaultPrinterOption = DefaultPrinterOption.SpecificPrinter;
                    SpecificDefaultPrinter = value;
                }
            }
        }

        #endregion


        #region Validation

        /// <summary>
        /// Rechecks the whole assignment, including printers set by the serializer without going
        /// through a validating setter. The first invalid part throws.
        /// </summary>
        internal void Validate() {
            foreach (var printer in SessionPrinters) {
                printer.Validate();
            }
            foreach (string filter in Filters) {
                ValidateFilter(filter);
            }

            if (DefaultPrinterOption == DefaultPrinterOption.SpecificPrinter) {
                // Only the exception matters here; the normalized path returned is discarded.
                ValidateDefaultPrinter(SpecificDefaultPrinter);
            }
        }

        /// <summary>
        /// Returns the normalized path. Null or empty means no printer and is returned unchanged.
        /// </summary>
        static string ValidateDefaultPrinter(string printer) {
            if (string.IsNullOrEmpty(printer)) {
                return printer;
            }

            try {
                var uri = new Uri(printer);
                // Requires exactly host plus one share: "\\Host\Queue" has the segments "/" and
                // "Queue". "\\Host" or "\\Host\Queue\Extra" is rejected.
                if (!uri.IsUnc || uri.Segments.Length != 2) {
                    throw new InvalidOperationException(Strings.ErrorUNCPath(printer));
                }
                return uri.LocalPath.TrimEnd(new[] { '\\' });
            } catch (UriFormatException ex) {
                throw new InvalidOperationException(Strings.ErrorUNCPath(printer), ex);
            }
        }

        /// <summary>
        /// A filter is valid if it parses as an IP range or passes client-name validation. The
        /// causes of both failures are discarded in favor of one message naming the filter.
        /// </summary>
        internal static void ValidateFilter(string filter) {
            try {
                byte[] fromAddress, toAddress;
                IPRange.Parse(filter, out fromAddress, out toAddress);
            } catch (Exception) {
                try {
                    ClientNameValidation.Validate(filter);
                } catch (Exception) {
                    throw new InvalidOperationException(Strings.ErrorInvalidFilter(filter));
                }
            }
        }

        #endregion

        
        #region IHaveDefaultPrinter implementation

        /// <summary>
        /// Invoked by Boardwalk during New-Item to create a new <see cref="PrinterInfo"/>, since they are not exposed as a keyed collection.
        /// </summary>
        /// <param name="property">The property on which New-Item was invoked.</param>
        /// <param name="name">The name of the new item, either a printer path or a filter value</param>
        /// <param name="itemTypeName">ItemType parameter of New-Item, not used.</param>
        /// <param name="newItemValue">Value parameter of New-Item. May be null, or an XML or UNC printer path, or another PrinterInfo object.</param>
        /// <param name="parameters">Any runtime parameters specified on the New-Item cmdlet, which may be used to provide additional information when creating a new item.</param>
        /// <returns>The new item to be appended to the named property.</returns>
        public object CreateNewItem(string property, string name, string itemTypeName, object newItemValue, RuntimeDefinedParameterDictionary parameters) {
            // Property names match ignoring case. Other properties get null.
            if (property.Equals("SessionPrinters", StringComparison.OrdinalIgnoreCase)) {
                return CreateNewPrinter(name, newItemValue);
            } else if (property.Equals("Filters", StringComparison.OrdinalIgnoreCase)) {
                return CreateNewFilter(name, newItemValue);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Precedence: a PrinterInfo is copied through its serialized form rather than reused; a
        /// non-empty string is passed to PrinterInfo as XML or a path; any other non-null type is
        /// rejected; otherwise the item name is used.
        /// </summary>
        static PrinterInfo CreateNewPrinter(string name, object newItemValue) {
            var printerInfo = newItemValue as PrinterInfo;
            if (printerInfo != null) {
                return new PrinterInfo(printerInfo.Serialized);
            }

            var xml = newItemValue as string;
            if (!string.IsNullOrEmpty(xml)) {
                return new PrinterInfo(xml);
            }

            if (newItemValue != null) {
                throw new ArgumentException(Strings.ErrorValueParameterInvalidType);
            }

            return new PrinterInfo(name);
        }

        static string CreateNewFilter(string name, object newItemValue) {
            var filter = newItemValue as string;
            // A null or empty Value falls back to the item name. Validating here makes New-Item
            // fail before anything is appended.
            if (string.IsNullOrEmpty(filter)) {
                filter = name;
            }
            ValidateFilter(filter);
            return filter;
        }

        #endregion


        /// <summary>
        /// Filters are not considered, so an assignment holding only filters, with no printers and
        /// no default choice, counts as empty.
        /// </summary>
        internal bool IsEmpty() {
            return DefaultPrinterOption == DefaultPrinterOption.NotConfigured && !SessionPrinters.Any();
        }


        #region INotifyPropertyChanged Members

        protected virtual void OnPropertyChanged(string name) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
