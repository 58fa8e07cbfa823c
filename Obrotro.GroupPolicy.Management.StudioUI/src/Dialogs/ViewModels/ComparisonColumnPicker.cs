/*
 * Backs a picker dialog that lists policies and templates as checkable items, each list sorted by
 * display name. Items matching the initial targets start checked. Compare gathers the checked
 * items into Targets and closes the dialog only if enough are picked. Cancel closes it directly.
 * Targets is assigned only in OnAccept, so it can still be null after Cancel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels
{
    public class ComparisonColumnPicker : WindowBaseViewModel
    {
        /// <summary>
        /// Pairs one settings container with a checkbox state. Name is read from DisplayName once,
        /// at construction, and is then used both for sorting and for matching the initial targets.
        /// </summary>
        public class CheckedItem
        {
            public ISettingsContainer Target { get; set; }

            public bool IsChecked { get; set; }

            public string Name { get; set; }

            public CheckedItem(ISettingsContainer target, bool isEnabled)
            {
                Target = target;
                Name = target.DisplayName;
                IsChecked = false;
            }
        }

        public ComparisonColumnPicker(IUnityContainer container, IEnumerable<ISettingsContainer> initialTargets, bool initialShowDefaults)
            : base(container)
        {
            WindowTitle = Properties.ComparisonView.ColumnPicker_WindowTitle;

            PoliciesCollectionViewSource = new CollectionViewSource();
            TemplatesCollectionViewSource = new CollectionViewSource();

            CompareCommand = new SimpleCommand(OnAccept);
            CancelCommand = new SimpleCommand(OnCancel);

            CustomButtons = new[]
                                {
                                    new DialogContentControlCustomButton
                                    {
                                        IsDefault = true,
                                        Pressed = CompareCommand,
                                        Text = Properties.ComparisonView.ColumnPicker_CompareButton
                                    },
                                    new DialogContentControlCustomButton
                                    {
                                        IsCancel = true,
                                        Pressed = CancelCommand,
                                        Text = Properties.ComparisonView.ColumnPicker_CancelButton
                                    }
                                };

            // The scope reload and the policy query run under the shared refresh lock, so they
            // cannot interleave with other code that holds the same lock.
            lock (MainTabsPane.RefreshSyncRoot)
            {
                Container.Resolve<SuperScope>().Reload();

                // OrderBy is stable, so policies with equal names keep the order the query
                // returned them in.
                PoliciesList = PolicyData.GetPolicies(Container).Select(delegate(PolicyData policy) { return new CheckedItem(policy, policy.IsEnforced); }).OrderBy(cp => cp.Name).ToList();
            }

            PoliciesCollectionViewSource.Source = PoliciesList;
            PoliciesCollectionView = PoliciesCollectionViewSource.View;
            
            // Templates are loaded after the lock is released, resolving SuperScope from the
            // container again.
            TemplatesList = TemplateData.GetTemplates(Container, container.Resolve<SuperScope>(), false).Select(template => new CheckedItem(template, true)).OrderBy(cfs => cfs.Name).ToList();

            TemplatesCollectionViewSource.Source = TemplatesList;
            TemplatesCollectionView = TemplatesCollectionViewSource.View;
            ShowDefaults = initialShowDefaults;

            foreach (var target in initialTargets)
            {
                // This local copy gives each lambda its own variable, because older C# compilers
                // shared one foreach variable across all iterations.
                var captured = target;
                // A target matches an item only when both the runtime type and the display name
                // are equal, so a policy and a template with the same name are kept apart. The
                // first match wins, and targets with no match are skipped.
                var checkedItem = PoliciesList.Concat(TemplatesList).FirstOrDefault(cfs => captured.GetType() == cfs.Target.GetType() && cfs.Name == captured.DisplayName);
                if (checkedItem != null) checkedItem.IsChecked = true;
            }
        }

        public ICommand CompareCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void OnAccept()
        {
            // Templates come before policies in Targets. Targets is set even when the check below
            // fails and the dialog stays open.
            Targets = TemplatesList.Concat(PoliciesList).Where(checkedTarget => checkedTarget.IsChecked).Select(checkedTarget => checkedTarget.Target).ToList();
            // Zero checked items always fails. One item passes only when ShowDefaults is true. Two
            // or more always pass.
            if (Targets.Count == 0 || (Targets.Count < 2 && !ShowDefaults))
            {
                ShowErrorMessage(Properties.ComparisonView.ColumnPicker_TwoObjectsRequired);
                return;
            }
            
            Close(false);
        }

        private void OnCancel()
        {
            Close(true);
        }

        public IEnumerable<DialogContentControlCustomButton> CustomButtons { get; private set; }

        public IList<ISettingsContainer> Targets { get; private set; }

        public bool ShowDefaults
        {
            get { return PropertyBag.Get(() => ShowDefaults); }
            set { PropertyBag.Set(() => ShowDefaults, value); }
        }

        /// <summary>
        /// Replacing this list after construction leaves PoliciesCollectionView showing the
        /// original list, while OnAccept reads the new one.
        /// </summary>
        public IList<CheckedItem> PoliciesList { get; set; }

        private CollectionViewSource PoliciesCollectionViewSource { get; set; }

        public ICollectionView PoliciesCollectionView
        {
            get { return PropertyBag.Get(() => PoliciesCollectionView); }
            set { PropertyBag.Set(() => PoliciesCollectionView, value); }
        }

        /// <summary>
        /// The same applies here: TemplatesCollectionView keeps the list set in the constructor.
        /// </summary>
        public IList<CheckedItem> TemplatesList { get; set; }

        private CollectionViewSource TemplatesCollectionViewSource { get; set; }

        public ICollectionView TemplatesCollectionView
        {
            get { return PropertyBag.Get(() => TemplatesCollectionView); }
            set { PropertyBag.Set(() => TemplatesCollectionView, value); }
        }
    }
}
