/*
 * Holds three CGP port numbers and a priority for each in a transactional property bag, and checks
 * them as a group. Every property reads and writes its value in the bag under the property's own
 * name, and PropertyChanged subscribers are registered with the bag as well. Validate runs
 * whenever the bag raises Preparing, and can also be called directly. It throws
 * InvalidOperationException carrying a resource text at the first rule that fails.
 */
using System;
using System.Linq;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.ComponentModel;
using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Up to three extra CGP ports, each with its own priority; edited through MultiPortViewModel.
    /// A port of zero counts as unset.
    /// </summary>
    public sealed class MultiPortPolicy : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all six properties and for the PropertyChanged subscribers. The
        /// strings passed to Get and Set are the keys of the stored values, so a renamed property
        /// needs its string changed too.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public MultiPortPolicy()
        {
            _properties = new TransactionalPropertyBag(this);
            // Hooking Validate here makes the port rules run each time the bag prepares, with no
            // call needed from the view model.
            _properties.Preparing += (s, e) => Validate();
        }

        public int CgpPort1 { get { return _properties.Get<int>("CgpPort1"); } set { _properties.Set<int>("CgpPort1", value); } }

        public int CgpPort2 { get { return _properties.Get<int>("CgpPort2"); } set { _properties.Set<int>("CgpPort2", value); } }

        public int CgpPort3 { get { return _properties.Get<int>("CgpPort3"); } set { _properties.Set<int>("CgpPort3", value); } }

        public MultiPortPolicyPriority CgpPort1Priority { get { return _properties.Get<MultiPortPolicyPriority>("CgpPort1Priority"); } set { _properties.Set<MultiPortPolicyPriority>("CgpPort1Priority", value); } }

        public MultiPortPolicyPriority CgpPort2Priority { get { return _properties.Get<MultiPortPolicyPriority>("CgpPort2Priority"); } set { _properties.Set<MultiPortPolicyPriority>("CgpPort2Priority", value); } }

        public MultiPortPolicyPriority CgpPort3Priority { get { return _properties.Get<MultiPortPolicyPriority>("CgpPort3Priority"); } set { _properties.Set<MultiPortPolicyPriority>("CgpPort3Priority", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
            var ports = new[] { CgpPort1, CgpPort2, CgpPort3 };
            var priorities = new[] { CgpPort1Priority, CgpPort2Priority, CgpPort3Priority };
            // The rules are checked in order: no negative port, no port above 65535, no repeated
            // set port, and a priority for every set port. The message therefore names the first
            // rule broken.
            if (ports.Any(p => p < 0))
                throw new InvalidOperationException(Resources.MultiPortPolicy_NegativePorts);
            if (ports.Any(p => p > 65535))
                throw new InvalidOperationException(Resources.MultiportPolicy_CGPPortInvalid);
            // Zeros are dropped before the duplicate check, so several unset ports never clash.
            // For example, {443, 0, 0} gives used = {443} and passes, while {443, 0, 443} gives 1
            // distinct value against a length of 2 and throws.
            var used = ports.Where(p => p > 0).ToArray();
            if (used.Distinct().Count() != used.Length)
                throw new InvalidOperationException(Resources.MultiPortPolicy_UniquePorts);
            for (int i = 0; i < ports.Length; i++)
            {
                // An unset port (0) may keep priority None, but a set port may not. For example,
                // ports {0, 0, 80} need a priority only for the third port.
                if (ports[i] > 0 && priorities[i] == MultiPortPolicyPriority.None)
                    throw new InvalidOperationException(Resources.MultiPortPolicy_PriorityNotSet);
            }
        }
    }
}
