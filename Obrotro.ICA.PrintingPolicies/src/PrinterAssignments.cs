using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Management.Automation;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Text;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.PrintingPolicies.Properties;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>The DataObject that is used with the Printer
    /// Assignment printing policy setting.</summary>
    [SettingDataObject]
    public sealed class PrinterAssignments : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>Parameter for New-Item on the Default Client Assignments DataObject.</summary>
        private const string ParamDefaultPrinterOption = "DefaultPrinterOption";

        /// <summary>Parameter for New-Item on the Default Client Assignments DataObject.</summary>
        private const string ParamSpecificDefaultPrinter = "SpecificDefaultPrinter";

        /// <summary>Parameter for New-Item on the Default Client Assignments DataObject.</summary>
        private const string ParamSessionPrinter = "SessionPrinter";

        /// <summary>Parameter for New-Item on the Default Client Assignments DataObject.</summary>
        private const string ParamFilter = "Filter";

        /// <summary>Cached copy of the DataObjectSerializer.</summary>
        private static DataContractSerializer _serializer;

        /// <summary>This objects' state.</summary>
        private readonly TransactionalPropertyBag _properties;

        #endregion

        #region Setting 

        /// <summary>The printer assignments of this setting.</summary>
        public TransactionalCollection<PrinterAssignment> Assignments
        {
            get
            {
                // The collection is created lazily and stored in the property bag on first read,
                // so this getter never returns null. Code that must not create it, such as
                // OnStateChanged, reads the bag directly instead.
                return _properties.Get(() => Assignments, (TransactionalCollection<PrinterAssignment>)null) ??
                   _properties.Set(() => Assignments, new TransactionalCollection<PrinterAssignment>());
            }
        }

        #endregion


        #region  DataObject infrastructure

        #region state change

        private void OnStateChanged()
        {
            // When the setting becomes NotConfigured, existing assignments are cleared. The bag is
            // checked first so that a collection is not created only to empty it.
            if (State == StateDefault.NotConfigured &&
                _properties.Get(() => Assignments, (TransactionalCollection<PrinterAssignment>)null) != null)
            {
                Assignments.Clear();
            }
        }

        #endregion

        #region IItemProvider implementation

        /// <summary>Create a list of dynamic parameters when creating a new item.</summary>
        /// <param name="property">The property name.</param>
        /// <param name="itemTypeName">The type name.</param>
        /// <param name="newItemValue">The source item if CopyItem is performed.</param>
        /// <returns>The list of additional parameters to use with the PowerShell provider "New-Item" operation.</returns>
        public static RuntimeDefinedParameterDictionary NewItemDynamicParameters(string property, string itemTypeName, object newItemValue)
        {
            // Dynamic parameters exist only for the Assignments property. Other properties get
            // null, matching CreateNewItem, which returns null for them.
            if (property.Equals("Assignments", StringComparison.OrdinalIgnoreCase))
            {
                var parameterDefinitions = new RuntimeDefinedParameterDictionary
                {
                    { ParamSessionPrinter, new RuntimeDefinedParameter(ParamSessionPrinter, typeof(string[]), new Collection<Attribute> { new ParameterAttribute { Mandatory = false } }) },
                    { ParamFilter, new RuntimeDefinedParameter(ParamFilter, typeof(string[]), new Collection<Attribute> { new ParameterAttribute { Mandatory = false } }) },
                    { ParamDefaultPrinterOption, new RuntimeDefinedParameter(ParamDefaultPrinterOption, typeof(DefaultPrinterOption), new Collection<Attribute> { new ParameterAttribute { Mandatory = false } }) },
                    { ParamSpecificDefaultPrinter, new RuntimeDefinedParameter(ParamSpecificDefaultPrinter, typeof(string), new Collection<Attribute> { new ParameterAttribute { Mandatory = false } }) }
                };
                return parameterDefinitions;
            }
            return null;
        }

        /// <summary>Create the item for the New-Item operation.</summary>
        /// <param name="property">The property name.</param>
        /// <param name="name">The name of the item.</param>
        /// <param name="itemTypeName">The type name.</param>
        /// <param name="newItemValue">The source item if CopyItem is performed.</param>
        /// <param name="parameters">The dynamic parameter from NewItemDynamicParameters is accessed here.</param>
        /// <returns>The new item.</returns>
        public object CreateNewItem(string property, string name, string itemTypeName, object newItemValue, RuntimeDefinedParameterDictionary parameters)
        {
            if (!property.Equals("Assignments", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var newAssignment = new PrinterAssignment();

            // For a copy operation, the source assignment is duplicated. Filters are strings and
            // are added directly, while each session printer is rebuilt from its serialized form
            // so the copy does not share PrinterInfo instances with the source. The dynamic
            // parameters and Validate are skipped on this path.
            var assignment = newItemValue as PrinterAssignment;
            if (assignment != null)
            {
                newAssignment.SerializedDefaultPrinter = assignment.SerializedDefaultPrinter;
                foreach (var filter in assignment.Filters)
                {
                    newAssignment.Filters.Add(filter);
                }
                foreach (var printer in assignment.SessionPrinters)
                {
                    newAssignment.SessionPrinters.Add(new PrinterInfo(printer.Serialized));
                }
                return newAssignment;
            }

            // Any value that is not a PrinterAssignment is rejected. Only a null value falls
            // through to building the assignment from the New-Item parameters.
            if (newItemValue != null)
            {
                throw new ArgumentException(Strings.ErrorValueParameterInvalidType);
            }

            // Now use the parameters
            if (parameters[ParamDefaultPrinterOption].IsSet)
            {
                // DefaultPrinterOption is applied before SpecificDefaultPrinter, so when both are
                // given, the specific printer is set last.
                newAssignment.DefaultPrinterOption = (DefaultPrinterOption)parameters[ParamDefaultPrinterOption].Value;
            }

            if (parameters[ParamSpecificDefaultPrinter].IsSet)
            {
                newAssignment.SpecificDefaultPrinter = (string)parameters[ParamSpecificDefaultPrinter].Value;
            }

            if (parameters[ParamSessionPrinter].IsSet)
            {
                foreach (var sessionPrinter in (string[])parameters[ParamSessionPrinter].Value)
                {
                    newAssignment.SessionPrinters.Add(new PrinterInfo(sessionPrinter));
                }
            }

            if (parameters[ParamFilter].IsSet)
            {
                foreach (var filter in (string[])parameters[ParamFilter].Value)
                {
                    newAssignment.Filters.Add(filter);
                }
            }

            newAssignment.Validate();
            return newAssignment;
        }

        /// <summary>
        /// This method returns the help associated with it
        /// </summary>
        /// <param name="helpItemName">Item Name for which to return the help</param>
        /// <returns>The MAML help if name matches, else null</returns>
        public string GetHelpMaml(string helpItemName)
        {
            string path = null;

            if (helpItemName == "New-Item")
            {
                path = "Obrotro.ICA.PrintingPolicies.PrinterAssignments.New-Item-PrinterAssignment.xml";
            }

            // Return the help text if the name matched
            if (path != null)
            {
                // The resource name must match the embedded help file exactly, otherwise
                // GetManifestResourceStream yields no stream. Only "New-Item" has help here.
                StreamReader sr = new StreamReader(GetType().Assembly.GetManifestResourceStream(path));
                return sr.ReadToEnd();
            }
            return null;
        }

        #endregion

        /// <summary>This method gets the value for this dataobject formatetd</summary>
        /// <returns>The formatted string.</returns>
        public string GetFormattedValue()
        {
            if (Assignments.Count == 0)
            {
                return string.Empty;
            }

            // There are three counts. assignmentsCount covers assignments with a default printer
            // option set, sessionPrintersCount covers those with session printers, and
            // requireCount covers those with either. For example, one assignment with both and one
            // with only session printers gives 2, 1 and 2.
            var assignmentsCount = Assignments.Count(pa => pa.DefaultPrinterOption != DefaultPrinterOption.NotConfigured);
            var sessionPrintersCount = Assignments.Count(pa => pa.SessionPrinters.Any());
            var requireCount = Assignments.Count(pa => pa.DefaultPrinterOption != DefaultPrinterOption.NotConfigured || pa.SessionPrinters.Any());

            return Strings.PrinterAssignmentsFormattedValue(requireCount, assignmentsCount, sessionPrintersCount);
        }

        #region SerializeRows

        /// <summary>
        /// This method returns new instance of printer info
        /// </summary>
        /// <param name="name">The name of the printer.</param>
        /// <param name="newItemValue">The source item.</param>
        /// <returns></returns>
        private static PrinterInfo CreateNewPrinter(string name, object newItemValue)
        {
            var printerInfo = newItemValue as PrinterInfo;
            if (printerInfo != null)
                return new PrinterInfo(printerInfo.Serialized);

            var printer = newItemValue as string;
            // An empty string is treated like no value, so the printer is created from the item
            // name instead.
            if (!string.IsNullOrEmpty(printer))
                return new PrinterInfo(printer);

            if (newItemValue != null)
                throw new ArgumentException(Strings.ErrorValueParameterInvalidType);
            else
                return new PrinterInfo(name);
        }

        /// <summary>This method returns new instance of filter</summary>
        /// <param name="name">The name of the printer.</param>
        /// <param name="newItemValue">The source item.</param>
        /// <returns></returns>
        private static string CreateNewFilter(string name, object newItemValue)
        {
            var filterName = newItemValue as string;
            // A null or empty value falls back to the item name, and the result is always checked
            // with ValidateFilter before it is returned.
            if (string.IsNullOrEmpty(filterName))
                filterName = name;

            PrinterAssignment.ValidateFilter(filterName);
            return filterName;
        }

        /// <summary>This method serialize rows.</summary>
        /// <returns>Serialized row collection.</returns>
        public IEnumerable<IDictionary<string, object>> SerializeRows()
        {
            // Rows are produced lazily with yield. The Assignments collection is read only when
            // the caller enumerates, so changes made before enumeration are reflected.
            foreach (var assignment in Assignments)
            {
                byte[] serializedDefaultPrinter = null;
                byte[] serializedSessionPrinters = null;

                var defaultPrinter = assignment.SerializedDefaultPrinter;
                if (!string.IsNullOrEmpty(defaultPrinter))
                {
                    serializedDefaultPrinter = System.Text.Encoding.Unicode.GetBytes(defaultPrinter);
                }

                if (assignment.SessionPrinters.Any())
                {
                    // Each session printer's serialized form is joined with NUL and a trailing
                    // "\0" element is appended, so the UTF-16 bytes end in a double NUL, the
                    // layout a MultiString registry value expects. For printers "A" and "B" the
                    // string is "A\0B\0\0". The defaultPrinter variable is reused here, but the
                    // default printer bytes have already been captured above.
                    defaultPrinter = string.Join("\0", assignment.SessionPrinters.Select(p => p.Serialized).Concat(new[] { "\0" }).ToArray());
                    serializedSessionPrinters = System.Text.Encoding.Unicode.GetBytes(defaultPrinter);
                }
                //
                // NOTE: Although the filters are 'supposed' to be optional, there is a bug
                // in the client where it fails to parse the filters if they are.  This
                // should be updated when they fix the client to handle absent filters.
                //               

                IEnumerable<string> filters = assignment.Filters;
                // An assignment with no filters still produces rows by falling back to the single
                // wildcard filter "*", because the existing note says the client fails to parse
                // rows that carry no filter.
                if (!filters.Any())
                {
                    filters = new List<string> { "*" };
                }
                // Each filter yields up to two rows, one for the default printer and one for the
                // session printers, so the row count is filters × (0 to 2). An assignment with
                // neither part yields nothing.
                foreach (var filter in filters)
                {
                    byte[] startIp = null;
                    byte[] endIp = null;
                    string clientName = null;

                    // A filter is first tried as an IP range. If that throws, it is tried as a
                    // client name. If both throw, the rows are still emitted with neither
                    // ClientIpStart/ClientIpEnd nor ClientName, so the row carries no address or
                    // name condition.
                    try
                    {
                        // See if this filter is valid as an IP address
                        IPRange.Parse(filter, out startIp, out endIp);
                    }
                    catch (Exception)
                    {
                        // Otherwise see if this filter is valid as a client name
                        try
                        {
                            ClientNameValidation.Validate(filter);
                            clientName = filter;
                        }
                        catch (Exception)
                        {
                            // Ignore exception
                        }
                    }

                    if (serializedDefaultPrinter != null)
                    {
                        var settings = new Dictionary<string, object>
                        {
                            { "RegistryName", "DefaultClientPrinter"},
                            { "RegistryOperation", "SetValue" },
                            { "RegistryType", "String" },
                            { "RegistryValue", serializedDefaultPrinter },
                        };

                        if (startIp != null)
                        {
                            settings["ClientIpStart"] = startIp;
                            settings["ClientIpEnd"] = endIp;
                        }

                        if (clientName != null)
                        {
                            settings["ClientName"] = clientName;
                        }

                        yield return settings;
                    }
                    if (serializedSessionPrinters != null)
                    {
                        var settings = new Dictionary<string, object>
                        {
                            { "RegistryName", "SessionPrinters"},
                            { "RegistryOperation", "AppendList" },
                            { "RegistryType", "MultiString" },
                            { "RegistryValue", serializedSessionPrinters }
                        };

                        if (startIp != null)
                        {
                            settings["ClientIpStart"] = startIp;
                            settings["ClientIpEnd"] = endIp;
                        }

                        if (clientName != null)
                        {
                            settings["ClientName"] = clientName;
                        }

                        yield return settings;
                    }
                }
            }
        }
        #endregion

        #region ImplementationOption 2: Serializer

        /// <summary>Because the DataContractSerializer is expensive to create, we cache it.</summary>
        private static DataContractSerializer Serializer
        {
            get 
            { 
                // The serializer is created once per process and then reused. There is no locking,
                // so concurrent first access may build it more than once, with the last instance
                // kept.
                if (_serializer == null) 
                {
                    _serializer = new DataContractSerializer(typeof(TransactionalCollection<PrinterAssignment>));
                }
                return _serializer; 
            }
        }

        /// <summary>Return the value serialized to a string.</summary>
        public string GetSerializedXml()
        {
            var sb = new StringBuilder();
            // The writer must be disposed before reading the builder, so that buffered XML is
            // flushed into it.
            using (var writer = XmlWriter.Create(sb))
            {
                Serializer.WriteObject(writer, Assignments);
            }

            return sb.ToString();
        }

        /// <summary>Deserialize an Xml string into the object.</summary>
        /// <param name="xml">The Xml value.</param>
        public void SetSerializedXml(string xml)
        {
            using (var stringReader = new StringReader(xml))
            {
                var reader = XmlReader.Create(stringReader);
                // The XML is deserialized before the current assignments are cleared, so a read
                // that throws leaves the existing value unchanged. A root of another type becomes
                // null and leaves the collection empty.
                var assignmentsValue = Serializer.ReadObject(reader) as TransactionalCollection<PrinterAssignment>;
                
                // Reset our current value.
                Assignments.Clear();

                // And replace it with the supplied value.
                if (assignmentsValue != null)
                {
                    foreach (var assignment in assignmentsValue)
                    {
                        // Items are added to the existing collection rather than replacing it, so
                        // the instance held in the property bag and any handlers attached to it
                        // stay in place.
                        Assignments.Add(assignment);
                    }
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>Construct the PrinterAssignments object.</summary>
        public PrinterAssignments()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the property bag prepares a transaction, so checks added to
            // Validate take effect on commit.
            _properties.Preparing += (s, e) => Validate();
        }

        #endregion

        #region IDataObject implementation

        /// <summary>The state of this object.</summary>
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set
            {
                _properties.Set("State", value);
                // The state is stored before OnStateChanged runs, because that method reads State
                // to decide whether to clear the assignments.
                OnStateChanged();
            }
        }

        /// <summary>The PropertyChanged event.</summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>Validate the settings in this object.</summary>
        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // The keys are compared case-insensitively, so lookups such as "Default" still find
            // "default".
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing" },
                { "default", "" },
                { "EditUI", "Obrotro.ICA.PrintingPolicies.PrinterAssignmentsEdit" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "PrintingPolicies" },
                { "Template.Parameter.name", "PrinterAssignments" },
                { "Template.InternalName", "PrinterAssignments" },
            };
        }

        #endregion

        #endregion
    }
}
