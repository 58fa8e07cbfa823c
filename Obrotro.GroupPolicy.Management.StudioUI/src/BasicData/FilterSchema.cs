using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.BasicData
{
    /// <summary>
    /// One kind of filter of a policy: the filter definition and the policy's filters of that kind,
    /// each wrapped in the editor view model named like the definition (ClientIP, DesktopKind, ...).
    /// May be built off the UI thread.
    /// </summary>
    public class FilterSchema : ViewModelBase, IFilterCommands
    {
        private FilterSchema(IUnityContainer container, FilterDefinition schema)
            : base(container, true)
        {
            Schema = schema;
            // Adding and removing is the filter editor's business; here both stay off.
            AddCommand = new RelayCommand(o => { }, o => false);
            RemoveCommand = new RelayCommand(o => { }, o => false);
        }

        public FilterSchema(IUnityContainer container, PolicyData policy, FilterDefinition schema)
            : this(container, schema)
        {
            // Filters of both phases are held on both sides, so the account side (if the filter
            // applies to users) holds them all.
            var filterSet = (schema.Phase & Phase.User) != 0 && policy.AccountData != null ? policy.AccountData : policy.MachineData;
            Instances = filterSet == null
                            ? new List<FilterEditors.ViewModels.FilterBase>()
                            : filterSet.Filters.Where(n => n.Filter.FilterType == schema).Select(n => CreateInstance(this, n.Filter)).ToList();
            IsConfigured = Instances.Any();
        }

        public FilterDefinition Schema { get; private set; }

        public bool IsConfigured
        {
            get { return PropertyBag.Get(() => IsConfigured); }
            set { PropertyBag.Set(() => IsConfigured, value); }
        }

        public IList<FilterEditors.ViewModels.FilterBase> Instances
        {
            get { return PropertyBag.Get(() => Instances); }
            set { PropertyBag.Set(() => Instances, value); }
        }

        public bool IsEditable
        {
            get { return PropertyBag.Get(() => IsEditable); }
            set { PropertyBag.Set(() => IsEditable, value); }
        }

        public ICommand AddCommand { get; set; }

        public ICommand RemoveCommand { get; set; }

        /// <summary>
        /// A detached copy whose instances hold clones of the filters, so edits reach this schema
        /// only when the copy's instances are handed back. The given commands add and remove
        /// entries; without them the copy's own (disabled) commands are used.
        /// </summary>
        public FilterSchema BeginEdit(IFilterCommands filterCommands = null)
        {
            var copy = new FilterSchema(Container, Schema) { IsConfigured = IsConfigured, IsEditable = IsEditable };
            copy.Instances = Instances.Select(i => copy.CreateInstance(filterCommands ?? copy, i.Filter.Clone())).ToList();
            return copy;
        }

        /// <summary>
        /// Builds the editor view model for a filter of this kind; a null filter leaves the new,
        /// empty filter the view model starts with.
        /// </summary>
        public FilterEditors.ViewModels.FilterBase CreateInstance(IFilterCommands filterCommands, IFilter filter)
        {
            var editorType = typeof(FilterEditors.ViewModels.FilterBase).Assembly.GetType(
                typeof(FilterEditors.ViewModels.FilterBase).Namespace + "." + Schema.Name, true);
            var instance = (FilterEditors.ViewModels.FilterBase)Activator.CreateInstance(editorType, Container, filterCommands);
            if (filter != null)
            {
                instance.Filter = filter;
            }

            return instance;
        }
    }
}
