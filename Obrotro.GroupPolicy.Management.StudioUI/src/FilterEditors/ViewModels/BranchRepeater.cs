/*
 * View model for a branch-repeater filter. It holds a BranchRepeaterFilter built with optional
 * boolean parameters and lets the editor replace it through Filter.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class BranchRepeater : FilterBase
    {
        private BranchRepeaterFilter _filter;
        public BranchRepeater(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            _filter = new BranchRepeaterFilter(new TransactionalPropertyBag(), new OptionalBooleanParameters());

            // Replaces the FilterMode_ names set by FilterBase with BranchRepeater_ resource
            // strings for each Mode value. The inherited FilterModeIndex still maps 0 to Deny and
            // 1 to Allow; only the labels change.
            ModeNames = new ObservableCollection<string>(
                                                    from Mode m in Enum.GetValues(typeof (Mode))
                                                    select FilterEditor.ResourceManager.GetString(String.Format("BranchRepeater_{0}", m)));
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set { _filter = (BranchRepeaterFilter) value; }
        }
    }
}
