namespace Obrotro.GroupPolicy.Filters
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;
    using Obrotro.GroupPolicy.Filters.Resources;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    /// <summary>
    /// Interface for a filter
    /// </summary>
    public abstract class FilterBase : IFilter, INotifyPropertyChanged
    {
        /// <summary>
        /// There is one serializer per concrete filter type, because its known types depend on that
        /// type's data properties. The dictionary is static and has no lock.
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Evaluates the filter expression
        /// </summary>
        /// <returns>An expression that evaluates the filter.</returns>
        public abstract FABoolean Expression ();

        internal FilterBase ()
        {
            this.PropertyBag = new Obrotro.GroupPolicy.Utilities.Transactions.TransactionalPropertyBag(this);
            // Validate runs whenever the property bag prepares to commit, so an invalid name stops
            // the commit.
            PropertyBag.Preparing += (s, e) => this.Validate();

            FilterDefinition filterDefinition;

            // A filter type with no registered definition leaves FilterType null. Later members
            // that read FilterType.Name or DataProperties would then throw.
            if (FilterDefinition.FilterDefinitions.TryGetValue(this.GetType(), out filterDefinition))
            {
                this.FilterType = filterDefinition;
            }
        }

        /// <summary>
        /// Clone Constructor for filter base
        /// </summary>
        /// <param name="initialState">Initial state for filter base</param>
        protected FilterBase (TransactionalPropertyBag initialState)
            : this()
        {
            // Values are copied one by one into the fresh bag that this() created, so the clone
            // does not share the bag with the source.
            foreach (var property in initialState)
            {
                PropertyBag.Set<object>(property.Key, property.Value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the filter.
        /// </summary>
        public string Name
        {
            get
            {
                return PropertyBag.Get<string>("Name");
            }

            set
            {
                // The name is checked before it is stored, so an invalid name never reaches the
                // bag through this setter.
                FilterBase.ValidateName(value);
                PropertyBag.Set<string>("Name", value);
            }
        }

        /// <summary>
        /// Gets or sets the filter type
        /// </summary>
        public FilterDefinition FilterType { get; protected set; }

        /// <summary>
        /// Gets or sets the current filter's mode
        /// </summary>
        public Mode Mode
        {
            get
            {
                // When no value is stored, these defaults apply: Allow for Mode, true for Enabled,
                // and an empty string for Comment. A filter read back from older data without
                // these keys still has sensible values.
                return PropertyBag.Get<Mode> ("Mode", Mode.Allow);
            }

            set
            {
                PropertyBag.Set<Mode> ("Mode", value);
            }
        }

        /// <summary>
        /// Gets the mode in localized string representation.
        /// </summary>
        protected string LocalizedMode
        {
            get
            {
                return this.Mode == Mode.Allow ? Strings.Allow : Strings.Deny;
            }
        }

        /// <summary>
        /// Gets the mode in a tokenized string representation.
        /// </summary>
        protected string ModeToken
        {
            get
            {
                return FilterStringTable.Tokenize(this.Mode.ToString(), new string [] { });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this filter is enabled.
        /// </summary>
        public bool Enabled
        {
             get
            {
                return PropertyBag.Get<bool> ("Enabled", true);
            }

            set
            {
                PropertyBag.Set<bool> ("Enabled", value);
            }
        }

        /// <summary>
        /// Gets or sets any comment associated with the current filter.
        /// </summary>
        public string Comment
        {
             get
            {
                return PropertyBag.Get<string> ("Comment", string.Empty);
            }

            set
            {
                PropertyBag.Set<string> ("Comment", value);
            }
        }

        /// <summary>
        /// Determines if two filters are identical in terms of data
        /// </summary>
        /// <param name="other">Filter to compare itself to</param>
        /// <returns>True if two filters are identical in terms of data.</returns>
        public bool IsSameAs(IFilter other)
        {
            var that = other as FilterBase;
            if (that == null)
            {
                return false;
            }

            // Filters of different concrete types are never the same, even when their shared
            // properties are equal.
            if (!this.GetType().Equals(that.GetType()))
            {
                return false;
            }

            // Values are compared with object.Equals, so reference-type properties count as equal
            // only if their Equals compares by value.
            return AllDataProperties.All(p => object.Equals(p.GetValue(this, null), p.GetValue(that, null)));
        }

        /// <summary>
        /// Verifies filter has correct properties.
        /// This method may be called several times during a using sequence.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">If any unexpected properties are found.</exception>
        public virtual void Validate()
        {
            FilterBase.ValidateName(Name);
        }

        /// <summary>
        /// Ensures that the name of the filter is valid
        /// </summary>
        /// <param name="name">the name of the filter</param>
        /// <exception cref="System.InvalidOperationException">This is thrown if the name is invalid.</exception>
        private static void ValidateName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException(Strings.ErrorNoName);
            }

            // The name must be usable as a file name. The error lists only the printable invalid
            // characters, because control characters would not display.
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                throw new InvalidOperationException(
                    Strings.ErrorInvalidName(
                        new string(Path.GetInvalidFileNameChars().Where(c => !char.IsControl(c)).ToArray())));
            }
        }

        /// <summary>
        /// Gets the underlying transactional property bag with commit support
        /// </summary>
        protected Obrotro.GroupPolicy.Utilities.Transactions.TransactionalPropertyBag PropertyBag
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the exact key used to describe the filter in the Group Policy Console.
        /// This key must have a translation in .resx files.
        /// </summary>
        /// <returns>A key used to describe the filter in the Group Policy Console</returns>
        public virtual string DescriptionToken()
        {
            return FilterStringTable.Tokenize(this.FilterType.Name + "Description", new [] {ModeToken});
        }

        /// <summary>
        /// Returns a localized string used to describe the filter in a GPO report.
        /// This method is intended to be used by the GPO report code because the returned
        /// value depends on the localization at the time of its invocation.
        /// </summary>
        public virtual string GpoReportDescription
        {
            get
            {
                // The token is built from the definition name and the mode, for example
                // "AccessControlReportingAllow". Culture-invariant formatting keeps the token
                // stable. GetString returns null when the key is missing.
                var token = string.Format(CultureInfo.InvariantCulture, "{0}Reporting{1}", this.FilterType.Name, this.Mode);

                string format = Strings.ResourceManager.GetString(token, Strings.Culture);

                return format;
            }
        }

        /// <summary>
        /// Returns a localized string used to describe the filter result in a GPO report.
        /// This method is intended to be used by the GPO report code because the returned
        /// value depends on the localization at the time of its invocation.
        /// </summary>
        /// <param name="matched">True if the filter matched.</param>
        /// <returns>This filter's description</returns>
        public virtual string ReportingDescription(bool matched)
        {
            // The bool is formatted as "True" or "False". With an empty modifier this gives a
            // token such as "AccessControlTrueReportResult".
            var token = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}ReportResult", this.FilterType.Name, ResultTokenModifier(), matched);

            string format = Strings.ResourceManager.GetString(token, Strings.Culture);

            return Strings.Format(format, ResultTokenArguments().ToArray());
        }

        /// <summary>
        /// Gets the modifier to use when describing the specifics of this filter instance.
        /// </summary>
        /// <returns>A string containing the modifier. This will typically be Mode; for example old filters pass ModeToken</returns>
        protected virtual string ResultTokenModifier()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the arguments to use when formatting a result token.
        /// </summary>
        /// <returns>An IEnumerable, containing the formatting args.</returns>
        protected virtual IEnumerable<string> ResultTokenArguments()
        {
            return new string[] { };
        }

        /// <summary>
        /// Serializes the filter
        /// </summary>
        /// <returns>The serialized form of the filter</returns>
        public virtual byte [] Serialize()
        {
            MemoryStream stream;
            using (stream = new MemoryStream())
            {
                var xmlWriter = XmlWriter.Create(
                    stream,
                    new XmlWriterSettings
                    { 
                        ConformanceLevel = ConformanceLevel.Document,
                        OmitXmlDeclaration = true,
                    });

                // Names and values alternate in a flat object array, [name1, value1, name2,
                // value2, ...]. Deserialize relies on this pairing.
                var l = new List<object>();

                foreach (var prop in AllDataProperties)
                {
                    l.Add(prop.Name);
                    l.Add(prop.GetValue(this, null));
                }

                // The XmlWriter is never flushed or disposed here, so some of the output may still
                // sit in its buffer when the stream is read.
                CreateSerializer().Serialize(xmlWriter, l.ToArray());
                stream.Position = 0;
                // ToArray returns only the written data, without the unused part of the
                // internal buffer.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Deserializes the filter.
        /// </summary>
        /// <param name="contents">The serialized form of the filter.</param>
        public virtual void Deserialize(byte[] contents)
        {
            // The bag is cleared first, so properties missing from the data fall back to their
            // getter defaults instead of keeping old values.
            PropertyBag.Clear();
            using (var s = new MemoryStream(contents))
            { 
                var objects = (object[]) CreateSerializer().Deserialize(s);

                // Elements are read in name and value pairs. An odd count would index past the end
                // of the array.
                for (int i = 0; i < objects.Length; i += 2)
                {
                        // The values go straight into the bag, so the Name setter's validation is
                        // not applied here. Validate still runs when the bag prepares.
                        PropertyBag.Set((string)objects[i], objects[i + 1]);
                }
            }
        }

        private IEnumerable<PropertyInfo> AllDataProperties
        {
            get
            {
                // These are the definition's own properties plus the four common ones. The order
                // fixes the serialized layout.
                var allDataPropertyNames = FilterType.DataProperties.Concat(new string[]{"Name", "Enabled", "Mode", "Comment"});
                // A name with no matching property yields null here, and the callers then fail
                // when they dereference it.
                return allDataPropertyNames.Select(s => GetType().GetProperty(s, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic));
            }
        }

        private XmlSerializer CreateSerializer()
        {
            XmlSerializer serializer;

            if (!_serializers.TryGetValue(GetType(), out serializer))
            {
                // The distinct property types are passed as extra known types, so object[]
                // elements of those types can be written and read.
                var extraTypes = this.AllDataProperties.Select(p => p.PropertyType).Distinct();

                serializer = new XmlSerializer(typeof(object [ ]), extraTypes.ToArray());
                _serializers[GetType()] = serializer;
            }

            return serializer;
        }


        /// <summary>
        /// Copies a property bag
        /// </summary>
        /// <returns>A copy of the passed in property bag</returns>
        protected TransactionalPropertyBag CopyPropertyBag()
        {
           var propertyBag = new TransactionalPropertyBag();

            foreach (var pair in PropertyBag)
            {
                propertyBag.Set<object>(pair.Key, pair.Value);
            }

            return propertyBag;
        }

        /// <summary>
        /// Called when one of the underlying fields changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyBag.AddPropertyChangedHandler(this, value);
            }

            remove
            {
                PropertyBag.RemovePropertyChangedHandler(this, value);
            }
        }

        /// <summary>
        ///  Create a textual summary of an instance of a filter. Should be no more than 40 chars.
        /// </summary>
        /// <returns>A textual summary of an instance of a filter. </returns>
        public abstract string Synopsis { get; }

        /// <summary>
        /// Determines if a filter (or it's condition) satisfies the given search pattern.
        /// Only returns true for an exact match of a name of the filter.
        /// </summary>
        /// <param name="search">The search pattern</param>
        /// <returns>True if a filter (or it's condition) matches the given search pattern.</returns>
        public abstract bool Matches(string search);

        /// <summary>
        /// Checks for overlap between this filter and another filter.
        /// 
        /// This method is specifically used to determine warnings within the PO and PSProvider when a user chooses to add a filter. 
        /// This check is asymmetric in that highlighting may not work the same way around. 
        /// e.g. for two filters the results might be that filtering this against filter two will generate a warning but filtering filter 2 against this might not.
        /// </summary>
        /// <param name="other">The other filter we wish to compare against.</param>
        /// <returns>True if one filter is deemed to overlap with another.</returns>
        public abstract bool Overlaps(IFilter other);

        /// <summary>
        /// Produces a deep clone of the filter we implement on.
        /// </summary>
        /// <returns>A the produced filter.</returns>
        public abstract IFilter Clone();
    }

    /// <summary>
    /// Base implementation of filter class representing filters with a value
    /// For example: a user name or a group identifier
    /// </summary>
    public abstract class ValueBasedFilter : FilterBase
    {
        internal ValueBasedFilter ()
        {
        }

        /// <summary>
        /// Clone Constructor for filter base
        /// </summary>
        /// <param name="initialState">Initial state for filter base</param>
        protected ValueBasedFilter(TransactionalPropertyBag initialState)
            : base(initialState)
        {
        }

        /// <summary>
        /// Returns the exact key used to describe the filter in the Group Policy Console.
        /// This key must have a translation in .resx files.
        /// </summary>
        /// <returns>This filter's description token - passes the value as a format argument.</returns>
        public override string DescriptionToken()
        {
            return FilterStringTable.Tokenize(this.FilterType.Name + "Description", new[] {ModeToken, FilterValue});
        }

        /// <summary>
        /// Returns a localized string used to describe the filter in a GPO report.
        /// This method is intended to be used by the GPO report code because the returned
        /// value depends on the localization at the time of its invocation.
        /// </summary>
        public override string GpoReportDescription
        {
             get
            {
                var token = string.Format(
                    CultureInfo.InvariantCulture, "{0}Reporting{1}", this.FilterType.Name, this.Mode);

                string format = Resources.Strings.ResourceManager.GetString(token, Resources.Strings.Culture);

                return Strings.Format(format, this.FilterValue);
            }
        }

        /// <summary>
        /// Gets the value to use.
        /// </summary>
        public abstract string FilterValue { get; set; }

        /// <summary>
        /// Gets the arguments to use when formatting a result token.
        /// </summary>
        /// <returns>An IEnumerable, containing the formatting args.</returns>
        protected override IEnumerable<string> ResultTokenArguments()
        {
            yield return this.FilterValue;
        }
    }
}
