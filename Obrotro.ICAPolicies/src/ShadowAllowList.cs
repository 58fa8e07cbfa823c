/*
 * Keeps two lists in step: a transactional collection of SID strings, stored in a property bag as
 * the setting's parameter, and an observable list of account names. A change to either list is
 * converted through NativeMethods and replayed onto the other. Two boolean flags stop each replay
 * from echoing back. AddUser and RemoveUser edit the name list after switching its mirroring on. A
 * relay command class and a SID-to-name formatting helper sit alongside.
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
using System.Windows.Input;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Adapts a pair of delegates to ICommand: Execute calls the action, and CanExecute calls the
    /// predicate when one was given.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Fields
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;
        #endregion // Fields

        #region Constructors
        public RelayCommand(Action<object> execute) : this(execute, null) { }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion // Constructors

        #region ICommand Members

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate, every parameter, null included, is reported as executable.
            return _canExecute == null ? true : _canExecute(parameter);
        }
        /// <summary>
        /// Handlers go to the static CommandManager.RequerySuggested event, so they fire when WPF
        /// suggests a requery, and this object keeps no list of them.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
        #endregion // ICommand Members
    }

    [SettingDataObject]
    public sealed class ShadowAllowList : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the account names shown to the user; the field's reference never changes, and its
        /// contents are mirrored to and from Values.
        /// </summary>
        private readonly ObservableCollection<string> _displayValues = new ObservableCollection<string>();
        /// <summary>
        /// Cleared while a DisplayValues change is being written into Values, so that write is not
        /// replayed back into DisplayValues.
        /// </summary>
        private bool enableValuesChangedHandler = true;
        /// <summary>
        /// Starts false, so DisplayValues edits are not mirrored until Values_CollectionChanged
        /// finishes a pass or AddUser or RemoveUser sets it. It is cleared while a Values change is
        /// copied into DisplayValues.
        /// </summary>
        private bool enableDisplayValuesChangedHandler;
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Splits on ';', drops empty pieces, converts each piece with ConvertSidString2Name and
        /// joins the results with ';'. For example, "x;;y;" yields two pieces and so two names
        /// joined by one separator. A null value throws NullReferenceException at Split.
        /// </summary>
        public static string FormatValue(string value)
        {
            string separator = ";";
            string[] splitValues = value.Split(separator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return string.Join(separator, splitValues.Select(s => Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(s)).ToArray());
        }

        public ShadowAllowList(TransactionalCollection<string> initialValues)
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) =>
            {
                this.Validate();

            };
            // Values must be stored before OnInitialize runs, because OnInitialize reads Values to
            // subscribe to its InternalCollectionChanged event. Nothing is copied into
            // DisplayValues here; it fills only as change events arrive.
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
            get
            {
                // Every read writes a trace line, and that includes the reads the change handlers
                // make.
                this.OnGetValues();
                return _properties.Get<TransactionalCollection<string>>("Values");
            }
        }

        private void OnInitialize()
        {
            Values.InternalCollectionChanged += new NotifyCollectionChangedEventHandler(Values_CollectionChanged);
            _displayValues.CollectionChanged += new NotifyCollectionChangedEventHandler(_displayValues_CollectionChanged);
        }

        void _displayValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any exception ends the pass and is only traced. If the second of three added names
            // fails to convert, the first is already in Values and the third is never added.
            try
            {
                if (enableDisplayValuesChangedHandler)
                {
                    this.enableValuesChangedHandler = false;
                    // Only Add, Remove and Reset are handled; a Replace or Move on DisplayValues
                    // leaves Values as it was.
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Add");
                            // Each name is converted to a SID string and added only if Values does
                            // not hold it, so a name whose SID is already present changes nothing.
                            foreach (string newItem in e.NewItems)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertName2SidString(newItem);
                                if (!this.Values.Contains(converted))
                                    this.Values.Add(converted);
                            }
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            System.Diagnostics.Trace.WriteLine("_displayValues_CollectionChanged: Remove");
                            // Removal matches on the converted SID string, and a name whose SID is
                            // not in Values is skipped.
                            foreach (string oldItem in e.OldItems)
                            {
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
                            // Names are converted and added in DisplayValues order, with no
                            // duplicate check.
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

        /// <summary>
        /// Mirrors Values changes into DisplayValues by converting SID strings to names. It acts
        /// only while enableValuesChangedHandler is true, and that flag is off during an update
        /// driven by DisplayValues.
        /// </summary>
        void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (enableValuesChangedHandler)
                {
                    // Blocks the DisplayValues handler so that the names added or removed below
                    // are not converted back into Values.
                    this.enableDisplayValuesChangedHandler = false;

                    switch (e.Action)
                    {

                        case NotifyCollectionChangedAction.Add:
                            System.Diagnostics.Trace.WriteLine("Values_CollectionChanged: Add");
                            foreach (string newItem in e.NewItems)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(newItem);
                                // Two SIDs that convert to the same name leave a single entry in
                                // DisplayValues.
                                if (!this._displayValues.Contains(converted))
                                    this._displayValues.Add(converted);
                            }
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            System.Diagnostics.Trace.WriteLine("Values_CollectionChanged: Remove");
                            foreach (string oldItem in e.OldItems)
                            {
                                string oldValue = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(oldItem);
                                if (this._displayValues.Contains(oldValue))
                                    this._displayValues.Remove(oldValue);
                            }
                            break;
                        case NotifyCollectionChangedAction.Reset:
                            System.Diagnostics.Trace.WriteLine("Values_CollectionChanged: Reset");
                            // The name list is rebuilt from Values in its order, with no duplicate
                            // check.
                            this._displayValues.Clear();
                            foreach (string item in this.Values)
                            {
                                string converted = Obrotro.GroupPolicy.Utilities.NativeMethods.ConvertSidString2Name(item);
                                this._displayValues.Add(converted);
                            }
                            break;

                    }
                    // This also turns DisplayValues mirroring on after the first handled Values
                    // change, even though the flag starts false.
                    this.enableDisplayValuesChangedHandler = true;

                }

            }
            catch (Exception ex)
            { System.Diagnostics.Trace.WriteLine(ex.Message + ": " + ex.Source); }
        }

        private void OnGetValues()
        {
            System.Diagnostics.Trace.WriteLine("OnGetValues called");
        }

        /// <summary>
        /// Returns the live collection, not a copy, so a bound view's edits go straight to the
        /// mirroring handler.
        /// </summary>
        public ObservableCollection<string> DisplayValues
        {
            get
            {
                return this._displayValues;
            }
        }

        /// <summary>
        /// Matches the name by exact string comparison, and the handler then drops its SID from
        /// Values. A null name returns true with nothing done, and a name not in the list returns
        /// false.
        /// </summary>
        public bool RemoveUser(string userName)
        {
            if (userName == null)
                return true;
            if (this._displayValues.Contains(userName))
            {
                // Set before the removal so that the change reaches Values even if no Values event
                // has enabled mirroring yet.
                this.enableDisplayValuesChangedHandler = true;
                this._displayValues.Remove(userName);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Adds a name, and the handler then adds its SID to Values. Mirroring is switched on
        /// first, as in RemoveUser. The result is true for null, for a name already present and for
        /// a new one alike.
        /// </summary>
        public bool AddUser(string userName)
        {
            System.Diagnostics.Trace.WriteLine("Add User");
            if (userName == null)
                return true;
            if (!this._displayValues.Contains(userName))
            {
                this.enableDisplayValuesChangedHandler = true;
                this._displayValues.Add(userName);

                System.Diagnostics.Trace.WriteLine("Added User: " + userName);
            }
            return true;
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            return;
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"ObrotroCategory", "ICA\\Shadowing"},
            {@"default", @""},
            {@"EditUI", @"Obrotro.ICAPolicies.CtlAllowUsers"},
            {@"sv", @"P=XA"},
            {@"RelatedSettings", @"AllowShadowSession;ShadowDenyList"},
            {@"Template.Parameter.phase", @"$t:Phase.User"},
            {@"Template.Parameter.path", @"ICAPolicies"},
            {@"Template.Parameter.name", @"ShadowAllowList"},
            {@"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit"},
            {@"Template.InternalName", @"ShadowAllowList"},
                      };
        }
    }
}
