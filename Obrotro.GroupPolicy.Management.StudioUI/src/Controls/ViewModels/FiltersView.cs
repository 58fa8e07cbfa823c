/*
 * Lists a policy's filter kinds and lets the user assign, edit or unassign them. Setting
 * CurrentPolicy or ShowSelected stores the value and then rebuilds VisibleFilters and HeaderText
 * through UpdateVisibleFilters. The three commands all go through ChangeFilter, which rebuilds the
 * list again after a change. The commands differ only in their guard, which checks whether the
 * current filter is already configured.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    /// <summary>
    /// The kinds of filter of a policy for the visible versions, or (with ShowSelected) the
    /// assigned ones. When editable, filters are assigned, changed and unassigned through the
    /// filter editor.
    /// </summary>
    public class FiltersView : ViewModelBase
    {
        /// <summary>
        /// Taken once in the constructor; every rebuild matches filter versions against this same
        /// token.
        /// </summary>
        private readonly VersionToken _visibleToken;

        public FiltersView(IUnityContainer container)
            : base(container)
        {
            _visibleToken = container.Resolve<SuperScope>().VisibleVersionsToken;
            // Starts empty so that VisibleFilters is not null before any policy is set.
            VisibleFilters = new List<FilterSchema>();

            // Assign is enabled only for an unconfigured filter, and update and remove only for a
            // configured one. Assign and update both open the editor.
            AssignFilterCommand = new RelayCommand(o => ChangeFilter(CurrentFilter, false), o => CanChange(false));
            UpdateFilterCommand = new RelayCommand(o => ChangeFilter(CurrentFilter, false), o => CanChange(true));
            RemoveFilterCommand = new RelayCommand(o => ChangeFilter(CurrentFilter, true), o => CanChange(true));
        }

        public PolicyData CurrentPolicy
        {
            get { return PropertyBag.Get(() => CurrentPolicy); }
            set
            {
                // Stored before the rebuild, because UpdateVisibleFilters reads CurrentPolicy back
                // from the property bag.
                PropertyBag.Set(() => CurrentPolicy, value);
                UpdateVisibleFilters();
            }
        }

        public bool ShowHeader
        {
            get { return PropertyBag.Get(() => ShowHeader); }
            set { PropertyBag.Set(() => ShowHeader, value); }
        }

        public bool IsEditable
        {
            get { return PropertyBag.Get(() => IsEditable); }
            set { PropertyBag.Set(() => IsEditable, value); }
        }

        public bool ShowSelected
        {
            get { return PropertyBag.Get(() => ShowSelected); }
            set
            {
                PropertyBag.Set(() => ShowSelected, value);
                UpdateVisibleFilters();
            }
        }

        public string HeaderText
        {
            get { return PropertyBag.Get(() => HeaderText); }
            private set { PropertyBag.Set(() => HeaderText, value); }
        }

        public IList<FilterSchema> VisibleFilters
        {
            get { return PropertyBag.Get(() => VisibleFilters); }
            private set { PropertyBag.Set(() => VisibleFilters, value); }
        }

        public FilterSchema CurrentFilter
        {
            get { return PropertyBag.Get(() => CurrentFilter); }
            set { PropertyBag.Set(() => CurrentFilter, value); }
        }

        public ICommand AssignFilterCommand { get; private set; }

        public ICommand UpdateFilterCommand { get; private set; }

        public ICommand RemoveFilterCommand { get; private set; }

        /// <summary>
        /// Opens the filter editor on the filter kind, or with remove unassigns it. Returns false
        /// when the editor was cancelled.
        /// </summary>
        public bool ChangeFilter(FilterSchema filter, bool remove)
        {
            if (remove)
            {
                // Removal skips the editor and just clears the flag. The rebuild below then drops
                // the filter when ShowSelected is on and lowers the header count.
                filter.IsConfigured = false;
            }
            else if (!Show(new FilterEditor(Container, filter)))
            {
                // A cancelled editor leaves the list and header as they were.
                return false;
            }

            UpdateVisibleFilters();
            return true;
        }

        private bool CanChange(bool configured)
        {
            // All three conditions must hold, so with IsEditable false every command is disabled.
            // For a configured current filter, CanChange(true) is true, which enables update and
            // remove but not assign.
            return IsEditable && CurrentFilter != null && CurrentFilter.IsConfigured == configured;
        }

        private void UpdateVisibleFilters()
        {
            // With no policy the list is empty and the header count is 0.
            var filters = CurrentPolicy != null ? CurrentPolicy.AllFilters.Values : Enumerable.Empty<FilterSchema>();
            // Keeps filters whose versions match the token, then keeps only configured ones if
            // ShowSelected is on, then sorts by localized name.
            VisibleFilters = filters.Where(f => _visibleToken.Match(f.Schema.SupportedVersions))
                                    .Where(f => !ShowSelected || f.IsConfigured)
                                    .OrderBy(f => f.Schema.LocalizedName)
                                    .ToList();
            // Counts configured filters among the visible ones only. For example, 3 visible
            // filters with 2 configured give HeaderLabel(2).
            HeaderText = Properties.FiltersView.HeaderLabel(VisibleFilters.Count(f => f.IsConfigured));
        }
    }
}
