/*
 * A view model that binds three CGP port numbers and a cascading choice of priority for each port
 * to a MultiPortPolicy. Port 1 offers every priority. Port 2 offers the port 1 list minus port 1's
 * choice, and port 3 offers the port 2 list minus port 2's choice. Choosing a priority therefore
 * rebuilds the next port's list and resets its selection to the first entry. Port 2 and port 3 are
 * enabled by the previous port having a priority, and each port's priority is enabled by its port
 * number being above zero. Every setter writes through to the policy and raises PropertyChanged.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel; 
using Obrotro.GroupPolicy.Utilities;
using Obrotro.ICAPolicies.Properties;
using DBG = System.Diagnostics;

namespace Obrotro.ICAPolicies
{
    public class MultiPortViewModel : INotifyPropertyChanged
    {
        private readonly MultiPortPolicy _dataObject;

        public System.Collections.ObjectModel.ObservableCollection<MultiPortViewModel.PortPriority> CGPPort1PriorityOptions { get; private set; }
        public System.Collections.ObjectModel.ObservableCollection<MultiPortViewModel.PortPriority> CGPPort2PriorityOptions { get; private set; }
        public System.Collections.ObjectModel.ObservableCollection<MultiPortViewModel.PortPriority> CGPPort3PriorityOptions { get; private set; }

        private bool cgpPort1Enabled = true;
        private bool cgpPort2Enabled;
        private bool cgpPort3Enabled;

        private bool cgpPort1PriorityEnabled = true;
        private bool cgpPort2PriorityEnabled;
        private bool cgpPort3PriorityEnabled;

        public MultiPortViewModel(MultiPortPolicy dataObject)
        {
            _dataObject = dataObject;

            CGPPort1PriorityOptions = new ObservableCollection<MultiPortViewModel.PortPriority>();
            CGPPort2PriorityOptions = new ObservableCollection<MultiPortViewModel.PortPriority>();
            CGPPort3PriorityOptions = new ObservableCollection<MultiPortViewModel.PortPriority>();

            var high = Resources.MultiPortPolicy_VeryHigh;
            var medium = Resources.MultiPortPolicy_Medium;
            var low = Resources.MultiPortPolicy_Low;

            CGPPort1PriorityOptions.Add(new PortPriority(high, MultiPortPolicyPriority.VeryHigh));
            CGPPort1PriorityOptions.Add(new PortPriority(medium, MultiPortPolicyPriority.Medium));
            CGPPort1PriorityOptions.Add(new PortPriority(low, MultiPortPolicyPriority.Low));

            // Stored priorities that are among the options stay selected; selecting port 2 resets
            // port 3, so port 3's stored priority is put back before it is looked up.
            var cgpPort3Priority = _dataObject.CgpPort3Priority;
            InitCgpPriorityOptions(CGPPort2PriorityOptions, CGPPort1PriorityOptions, CGPPort1PrioritySelected);
            CGPPort2PrioritySelected = CGPPort2PrioritySelected ?? CGPPort2PriorityOptions.FirstOrDefault();
            _dataObject.CgpPort3Priority = cgpPort3Priority;

            InitCgpPriorityOptions(CGPPort3PriorityOptions, CGPPort2PriorityOptions, CGPPort2PrioritySelected);
            CGPPort3PrioritySelected = CGPPort3PrioritySelected ?? CGPPort3PriorityOptions.FirstOrDefault();

            // The backing fields are written directly, which raises no events. This overwrites the
            // port 3 enabled flag that the port 2 setter changed above with a value taken from the
            // stored data.
            cgpPort1Enabled = true;
            cgpPort2Enabled = _dataObject.CgpPort1Priority != MultiPortPolicyPriority.None;
            cgpPort3Enabled = _dataObject.CgpPort2Priority != MultiPortPolicyPriority.None;

            // A port number of zero or below keeps that port's priority disabled.
            cgpPort1PriorityEnabled = CGPPort1 > 0;
            cgpPort2PriorityEnabled = CGPPort2 > 0;
            cgpPort3PriorityEnabled = CGPPort3 > 0;
        }

        /// <summary>
        /// Each port setter stores the number, notifies, and then re-derives the matching priority
        /// flag. For example, setting 0 disables the priority choice, and setting 1494 enables it.
        /// </summary>
        public int CGPPort1
        {
            get { return _dataObject.CgpPort1; }
            set
            {
                _dataObject.CgpPort1 = value;
                OnPropertyChanged(() => CGPPort1);
                CGPPort1PriorityEnabled = value > 0;
            }
        }

        public int CGPPort2
        {
            get { return _dataObject.CgpPort2; }
            set
            {
                _dataObject.CgpPort2 = value;
                OnPropertyChanged(() => CGPPort2);
                CGPPort2PriorityEnabled = value > 0;
            }
        }

        public int CGPPort3
        {
            get { return _dataObject.CgpPort3; }
            set
            {
                _dataObject.CgpPort3 = value;
                OnPropertyChanged(() => CGPPort3);
                CGPPort3PriorityEnabled = value > 0;
            }
        }

        /// <summary>
        /// There is no setter, so port 1 stays enabled.
        /// </summary>
        public bool CGPPort1Enabled
        {
            get { return cgpPort1Enabled; }
        }

        /// <summary>
        /// Only the port 1 priority setter changes this flag.
        /// </summary>
        public bool CGPPort2Enabled
        {
            get { return cgpPort2Enabled; }
            private set
            {
                DBG.Trace.WriteLine("CGPPort2 enabled");
                cgpPort2Enabled = value; 
                OnPropertyChanged(() =>CGPPort2Enabled);
            }
        }

        public bool CGPPort3Enabled
        {
            get { return cgpPort3Enabled; }
            private set
            {
                cgpPort3Enabled = value;
                OnPropertyChanged(() => CGPPort3Enabled);
            }
        }

        public bool CGPPort1PriorityEnabled
        {
            get { return cgpPort1PriorityEnabled; }
            private set 
            {
                cgpPort1PriorityEnabled = value;
                OnPropertyChanged(() => CGPPort1PriorityEnabled);
            }
        }

        public bool CGPPort2PriorityEnabled
        {
            get { return cgpPort2PriorityEnabled; }
            private set
            {
                cgpPort2PriorityEnabled = value;
                OnPropertyChanged(() => CGPPort2PriorityEnabled);
            }
        }

        public bool CGPPort3PriorityEnabled
        {
            get { return cgpPort3PriorityEnabled; }
            private set
            {
                cgpPort3PriorityEnabled = value;
                OnPropertyChanged(() => CGPPort3PriorityEnabled);
            }
        }

        /// <summary>
        /// The getter returns the option whose Value matches the stored priority, or null when the
        /// stored value, such as None, is not offered. The setter rebuilds port 2's list before
        /// selecting its first entry so that the entry comes from the new list. That selection
        /// cascades into port 3. A null value stores None and disables port 2.
        /// </summary>
        public MultiPortViewModel.PortPriority CGPPort1PrioritySelected
        {
            get { return CGPPort1PriorityOptions.SingleOrDefault(p => p.Value == _dataObject.CgpPort1Priority); }
            set
            {
                DBG.Trace.WriteLine("CGPPort1PrioritySelected");
                _dataObject.CgpPort1Priority = (value == null) ? MultiPortPolicyPriority.None : value.Value;
                OnPropertyChanged(() => CGPPort1PrioritySelected);
                InitCgpPriorityOptions(CGPPort2PriorityOptions, CGPPort1PriorityOptions, value);
                CGPPort2PrioritySelected = CGPPort2PriorityOptions.FirstOrDefault();
                CGPPort2Enabled = value != null;
            }
        }

        /// <summary>
        /// This works like the port 1 selection one level down: it stores the priority, toggles
        /// port 3, rebuilds port 3's list without this choice and selects its first entry.
        /// </summary>
        public MultiPortViewModel.PortPriority CGPPort2PrioritySelected
        {
            get { return CGPPort2PriorityOptions.SingleOrDefault(p => p.Value == _dataObject.CgpPort2Priority); }
            set
            {
                _dataObject.CgpPort2Priority = (value == null) ? MultiPortPolicyPriority.None : value.Value;
                OnPropertyChanged(() => CGPPort2PrioritySelected);
                CGPPort3Enabled = value != null;

                InitCgpPriorityOptions(CGPPort3PriorityOptions, CGPPort2PriorityOptions, value);
                CGPPort3PrioritySelected = CGPPort3PriorityOptions.FirstOrDefault();
            }
        }

        /// <summary>
        /// Port 3 is the last in the chain, so setting it only stores the priority and notifies.
        /// </summary>
        public MultiPortViewModel.PortPriority CGPPort3PrioritySelected
        {
            get { return CGPPort3PriorityOptions.SingleOrDefault(p => p.Value == _dataObject.CgpPort3Priority); }
            set
            {
                _dataObject.CgpPort3Priority = (value == null) ? MultiPortPolicyPriority.None : value.Value;
                OnPropertyChanged(() => CGPPort3PrioritySelected);
            }
        }

        /// <summary>
        /// The target collection is cleared and refilled in place, so bound views see the change.
        /// It gets copies of the base options, skipping the one whose Value equals the selected
        /// one. Values are compared rather than references because the two lists hold separate
        /// instances. Example: base {VeryHigh, Medium, Low} with Medium selected gives {VeryHigh,
        /// Low}. A null selection returns before the clear, which leaves the target unchanged.
        /// </summary>
        private void InitCgpPriorityOptions(ObservableCollection<PortPriority> colChange, ObservableCollection<PortPriority> colBase, PortPriority selectedItem)
        {
            DBG.Trace.WriteLine("InitCgpPriorityOptions: ");
            if (selectedItem == null)
                return;

            colChange.Clear();

            foreach (PortPriority p in colBase)
            {
                if (p.Value != selectedItem.Value)
                {
                    DBG.Trace.WriteLine("InitCgpPriorityOptions: " + p.Value);
                    colChange.Add(new PortPriority(p.Text, p.Value));
                }
            }
        }

        /// <summary>
        /// Pairs the displayed text with its policy priority. Neither can change after
        /// construction, and the parameterless constructor leaves Text null and Value at its
        /// default.
        /// </summary>
        public class PortPriority
        {
            private string _text;
            private MultiPortPolicyPriority _value;

            public PortPriority()
            {
            }

            public PortPriority(string txt, MultiPortPolicyPriority val)
            {
                _text = txt;
                _value = val;
            }

            public string Text
            {
                get{ return _text; }
            }

            public MultiPortPolicyPriority Value
            {
                get{ return _value; }
            }

        }

        #region INPC

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property name comes from passing the lambda to TypeInspection.NameOf. No event is
        /// raised when nothing is subscribed.
        /// </summary>
        private void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> expr)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(TypeInspection.NameOf(expr)));
            }
        }

        #endregion
    }
}
