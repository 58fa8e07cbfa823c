/*
 * View model for editing an access-control filter. It wraps an AccessControlFilter and exposes its
 * gateway farm, condition and connection type for binding. The connection type is also offered as
 * a 0/1 index over localized mode names, so a combo box can select it. Switching the mode
 * re-announces the fields that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class AccessControl : FilterBase
    {
        private AccessControlFilter _filter;
        /// <summary>
        /// Built once for the type, with one resource string per connection type, keyed
        /// AccessControl_ plus the enum value, in enum declaration order.
        /// </summary>
        private static List<string> _connectionModeNames = new List<string>(from AccessControlConnectionType t in Enum.GetValues(typeof(AccessControlConnectionType))
                                                                            select
                                                                                FilterEditor.ResourceManager.GetString(
                                                                                    String.Format("AccessControl_{0}",
                                                                                                  t)));
        public AccessControl(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            // Gives the properties a filter to read until the Filter setter swaps in the one being
            // edited.
            _filter = new AccessControlFilter(new TransactionalPropertyBag(), new AccessControlParameters());
            // Each instance gets its own collection, copied from the shared static list.
            ConnectionModeNames = new ObservableCollection<string>(_connectionModeNames);
            // The ConnectionMode setter raises no change for ConnectionModeIndex itself, so this
            // link is what ties the index to the mode.
            this.LinkDependentProperty(() => ConnectionMode, () => ConnectionModeIndex);
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (AccessControlFilter) value; }
        }

        public string GatewayFarm
        {
            get { return _filter.AccessGatewayFarm; }
            set
            {
                // The equality check keeps a binding write-back of the same text from raising
                // PropertyChanged.
                if (value != _filter.AccessGatewayFarm)
                {
                    _filter.AccessGatewayFarm = value;
                    OnPropertyChanged(() => GatewayFarm);
                }
            }
        }

        public string Condition
        {
            get { return _filter.AccessCondition; }
            set
            {
                if (value != _filter.AccessCondition)
                {
                    _filter.AccessCondition = value;
                    OnPropertyChanged(() => Condition);
                }
            }
        }

        public AccessControlConnectionType ConnectionMode
        {
            get { return _filter.ConnectionType; }
            set
            {
                if (value != _filter.ConnectionType)
                {
                    // Besides the mode, this announces the farm, the condition and the derived
                    // IsWithAccessGateway, so controls bound to them re-read the filter after a
                    // mode switch.
                    _filter.ConnectionType = value;
                    OnPropertyChanged(() => ConnectionMode);
                    OnPropertyChanged(() => GatewayFarm);
                    OnPropertyChanged(() => Condition);
                    OnPropertyChanged(() => IsWithAccessGateway);
                }
            }
        }

        /// <summary>
        /// Gateway is index 0 and any other index means any connection, the order of the mode
        /// names, which follow the connection types.
        /// </summary>
        public int ConnectionModeIndex
        {
            // Example: WithAccessGateway reads as 0 and any other type reads as 1. Writing 0 picks
            // WithAccessGateway, while any other number, such as 1, 2 or -1, picks
            // WithoutAccessGateway.
            get { return ConnectionMode == AccessControlConnectionType.WithAccessGateway ? 0 : 1; }
            set { ConnectionMode = (value == 0 ? AccessControlConnectionType.WithAccessGateway : AccessControlConnectionType.WithoutAccessGateway); }
        }

        /// <summary>
        /// This property is computed only; its change notification comes from the ConnectionMode
        /// setter.
        /// </summary>
        public bool IsWithAccessGateway { get { return ConnectionMode == AccessControlConnectionType.WithAccessGateway; } }

        public ObservableCollection<string> ConnectionModeNames
        {
            get { return PropertyBag.Get(() => ConnectionModeNames); }
            set { PropertyBag.Set(() => ConnectionModeNames, value); }
        }
    }
}
