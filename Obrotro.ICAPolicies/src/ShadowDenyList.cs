/*
 * Keeps a deny list of accounts in two linked forms: Values, a transactional collection of
 * security ID strings kept in a property bag, and DisplayValues, an observable list of account
 * names. The constructor stores Values first and then wires two collection-changed handlers. Each
 * handler converts the changed entries with NativeMethods and applies the Add, Remove or Reset to
 * the other list. While one handler writes, it turns off the other's flag so the change is not
 * echoed back. AddUser and RemoveUser switch on the display-side flag before they edit the names.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.ObjectModel;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Setting object for the shadow deny list. It works the same way as ShadowAllowList: security
    /// IDs are kept in Values and account names in DisplayValues.
    /// </summary>
    [SettingDataObject]
    public sealed class ShadowDenyList : INotifyPropertyChanged
    {
        /// <summary>
        /// Created empty and never filled by the constructor; entries arrive only from mirrored
        /// Values events or from edits on this list.
        /// </summary>
        private readonly ObservableCollection<string> _displayValues = new ObservableCollection<string>();
        /// <summary>
        /// Starts true, so Values changes are mirrored from the first one; only the display handler
        /// clears it, and its finally block sets it back.
        /// </summary>
        private bool enableValuesChangedHandler = true;
        /// <summary>
        /// Starts false, so DisplayValues edits are copied to Values only after AddUser or
        /// RemoveUser has enabled the handler.
        /// </summary>
        private bool enableDisplayValuesChangedHandler;
        /// <summary>
        /// Holds Values and State by key and raises Preparing and PropertyChanged for this object.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Turns ";"-separated security ID strings into ";"-separated account names, skipping empty
        /// entries.
        /// </summary>
        public static string FormatValue(string value)
        {
            string separator = ";";
            // A null value makes Split throw NullReferenceException. Example: ";S1;" splits to one
            // entry, so the result is one name with no separator.
            string[] splitValues = value.Split(separator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return string.Join(separator, splitValues.Select(s => Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(s)).ToArray());
        }

        public ShadowDenyList(TransactionalCollection<string> initialValues)
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs each time the bag raises Preparing.
            _properties.Preparing += (s, e) =>
            {
                this.Validate();
            };
            // Values has to be set before OnInitialize attaches its handler to it.
            _properties.Set<TransactionalCollection<string>>("Values", initialValues);
            this.OnInitialize();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        [SettingParameter()]
        public TransactionalCollection<string> Values
        {
            // Each read fetches the collection from the bag by key; there is no setter, so callers
            // change the list through the returned collection.
            get { return _properties.Get<TransactionalCollection<string>>("Values"); }
        }

        private void OnInitialize()
        {
            Values.InternalCollectionChanged += new NotifyCollectionChangedEventHandler(Values_CollectionChanged);
            _displayValues.CollectionChanged += new NotifyCollectionChangedEventHandler(_displayValues_CollectionChanged);
        }

        void _displayValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (enableDisplayValuesChangedHandler)
                {
                    // Turned off so writes to Values below are not echoed back into DisplayValues.
                    this.enableValuesChangedHandler = false;
                    // Only Add, Remove and Reset are handled; Move and Replace fall through the
                    // switch and are not mirrored.
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Add");
                            foreach (string newItem in e.NewItems)
                            {
                                // Adding name N converts it to its security ID string; if that
                                // string is already in Values nothing is added.
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertName2SidString(newItem);
                                if (!this.Values.Contains(converted))
                                    this.Values.Add(converted);
                            }
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Remove");
                            foreach (string oldItem in e.OldItems)
                            {
                                // The name is converted again instead of looking up a stored pair,
                                // so removal happens only when the conversion yields the same
                                // string that is stored.
                                string oldValue = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertName2SidString(oldItem);
                                if (this.Values.Contains(oldValue))
                                {
                                    System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Removing UserName: " + oldItem);
                                    this.Values.Remove(oldValue);
                                }
                            }
                            break;
                        case NotifyCollectionChangedAction.Reset:
                            System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Reset");
                            // Values is rebuilt from the names now in DisplayValues.
                            this.Values.Clear();
                            // When DisplayValues.Clear raises Reset this list is already empty, so
                            // Values ends up empty. Each name here is added without the Contains
                            // check used by Add.
                            foreach (string item in this._displayValues)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertName2SidString(item);
                                this.Values.Add(converted);
                            }
                            break;

                    }
                }

            }
            catch (Exception ex)
            { System.Diagnostics.Trace.WriteLine(ex.Message + ": " + ex.Source); }
            // Mirroring of Values changes is turned back on, also when a conversion throws.
            finally
            { this.enableValuesChangedHandler = true; }
        }

        void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // While the display handler is writing into Values this flag is false and the
                // event is ignored.
                if (enableValuesChangedHandler)
                {
                    // Turned off so writes to DisplayValues below do not loop back into Values.
                    this.enableDisplayValuesChangedHandler = false;

                    switch (e.Action)
                    {

                        case NotifyCollectionChangedAction.Add:
                            // Unlike the display handler, this Add path writes no trace output.
                            foreach (string newItem in e.NewItems)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(newItem);
                                if (!this._displayValues.Contains(converted))
                                    this._displayValues.Add(converted);
                            }
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            foreach (string oldItem in e.OldItems)
                            {
                                // Names are matched by exact string equality through Contains.
                                string oldValue = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(oldItem);
                                if (this._displayValues.Contains(oldValue))
                                    this._displayValues.Remove(oldValue);
                            }
                            break;
                        case NotifyCollectionChangedAction.Reset:
                            // On reset the names are rebuilt from the full current Values list.
                            this._displayValues.Clear();
                            // Values.Clear raises Reset with Values already empty, so
                            // DisplayValues is cleared as well.
                            foreach (string item in this.Values)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(item);
                                this._displayValues.Add(converted);
                            }
                            break;

                    }
                    // This sets the display flag to true after every mirrored Values change, even
                    // if it was false before, so later DisplayValues edits are copied to Values
                    // without AddUser or RemoveUser. If a conversion throws, this line is skipped
                    // and the flag stays false.
                    this.enableDisplayValuesChangedHandler = true;
                }
            }
            catch (Exception ex)
            { System.Diagnostics.Trace.WriteLine(ex.Message + ": " + ex.Source); }
        }

        public ObservableCollection<string> DisplayValues
        {
            get
            {
                // Returns the live collection, so a bound editor changes it directly, and those
                // changes reach Values only while the display flag is on.
                return this._displayValues;
            }
        }

        /// <summary>
        /// Returns false only when a non-null name is missing from the list.
        /// </summary>
        public bool RemoveUser(string userName)
        {
            if (userName == null)
                return true;
            if (this._displayValues.Contains(userName))
            {
                // The flag is set before Remove, so the display handler runs for this removal and
                // deletes the matching security ID from Values.
                this.enableDisplayValuesChangedHandler = true;
                this._displayValues.Remove(userName);
                return true;
            }

            return false;

        }

        /// <summary>
        /// Always returns true; null and duplicate names are ignored.
        /// </summary>
        public bool AddUser(string userName)
        {
            // A null name returns true, the same result as a successful add.
            if (userName == null)
                return true;

            if (!this._displayValues.Contains(userName))
            {
                // The flag is set before Add, so the display handler converts the name and adds
                // its security ID to Values.
                this.enableDisplayValuesChangedHandler = true;
                this._displayValues.Add(userName);
            }
            return true;

        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are stored by the property bag, not by this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Called from the Preparing handler; the body returns at once and adds no checks.
        /// </summary>
        public void Validate()
        {
            return;
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // A new dictionary is built on each call, with keys compared ordinally and ignoring
            // case. EditUI names the deny-list editor, and RelatedSettings lists
            // AllowShadowSession and ShadowAllowList.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"ObrotroCategory", "ICA\\Shadowing"},
            {@"default", @""},
            {@"EditUI", @"Obrotro.ICAPolicies.CtlDenyUsers"},
            {@"sv", @"P=XA"},
            {@"RelatedSettings", @"AllowShadowSession;ShadowAllowList"},
            {@"Template.Parameter.phase", @"$t:Phase.User"},
            {@"Template.Parameter.path", @"ICAPolicies"},
            {@"Template.Parameter.name", @"ShadowDenyList"},
            {@"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit"},
            {@"Template.InternalName", @"ShadowDenyList"},
                      };
        }
    }
}
