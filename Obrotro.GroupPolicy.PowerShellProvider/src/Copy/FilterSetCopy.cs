using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Handler for copying policies between phase nodes; both must be of the same phase.
    /// </summary>
    class FilterSetCopy : CopyHandler<Scope, FilterSet>
    {
        public FilterSetCopy(CopyContext context) : base(context) { }

        protected override bool ValidateDestination(Scope source, Scope dest)
        {
            if (source.Phase != dest.Phase)
            {
                Context.Provider.WriteError(new ErrorRecord(new System.ArgumentException(Strings.ErrorCopyInvalidPhase(PathElements.PhaseToElement[source.Phase], PathElements.PhaseToElement[dest.Phase])), "InvalidPhase", ErrorCategory.InvalidArgument, Context.DestinationPath));
                return false;
            }
            return true;
        }

        protected override IEnumerable<FilterSet> GetChildren(Scope parent)
        {
            return parent.FilterSets;
        }

        protected override string GetChildName(Scope parent, FilterSet child)
        {
            return child.Name;
        }

        protected override void Delete(Scope parent, FilterSet toDelete)
        {
            parent.DeleteFilterSet(toDelete);
        }

        protected override IEnumerable<FilterSet> Create(FilterSet child, Scope newParent, object newName)
        {
            // The copy leaves out settings of types not installed here; each gets a warning.
            foreach (var setting in child.Settings.Where(s => s.Value.Configured && !s.Key.InstalledSettingType))
            {
                Context.Provider.WriteWarning(Strings.CopyUninstalledSetting(setting.Key.Name));
            }

            // Made before Create returns, so that a move deletes the source only after its copy
            // exists and has taken the source's priority.
            FilterSet copy = newParent.CreateFilterSet(newName.ToString());
            copy.CopyFrom(child, newName.ToString());
            return new[] { copy };
        }

        protected override object ConvertToExternalForm(FilterSet created)
        {
            return created.ConvertToPSObject();
        }
    }
}
