/*
 * Abstract base for the filter editor view models. Subclasses supply the wrapped IFilter through
 * Filter, and the base exposes its mode, enabled flag and synopsis for binding, plus add and
 * remove commands. Both commands forward to the shared IFilterCommands with this view model as the
 * parameter, so the owner decides what adding or removing means. The mode is also offered as a 0/1
 * index over localized names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public abstract class FilterBase : ViewModelBase
    {
        /// <summary>
        /// One resource string per Mode value, keyed FilterMode_ plus the value, listed in enum
        /// declaration order.
        /// </summary>
        private static readonly List<string> FilterModes = new List<string>(from Mode m in Enum.GetValues(typeof (Mode))
                                                                            select
                                                                                FilterEditor.ResourceManager.GetString(
                                                                                    String.Format("FilterMode_{0}", m)));
        protected FilterBase(IUnityContainer container, IFilterCommands filterCommands) : base(container, true)
        {
            ModeNames = new ObservableCollection<string>(FilterModes);
            // Starts valid; IsValid and ValidationErrorMessage are plain properties for the view
            // side to set.
            IsValid = true;
            // The FilterMode setter announces only FilterMode, so this link is what ties the index
            // to the mode.
            this.LinkDependentProperty(() => FilterMode, () => FilterModeIndex);
            // Both Execute and CanExecute pass this instance to the shared commands, so whether
            // adding is available follows the owner's state.
            AddCommand = new RelayCommand(o => filterCommands.AddCommand.Execute(this), o => filterCommands.AddCommand.CanExecute(this));
            RemoveCommand = new RelayCommand(o => filterCommands.RemoveCommand.Execute(this), o => filterCommands.RemoveCommand.CanExecute(this));
        }

        public abstract IFilter Filter { get; set; }

        public ObservableCollection<string> ModeNames
        {
            get { return PropertyBag.Get(() => ModeNames); }
            set { PropertyBag.Set(() => ModeNames, value); }
        }

        public ICommand AddCommand
        {
            get { return PropertyBag.Get(() => AddCommand); }
            set { PropertyBag.Set(() => AddCommand, value); }
        }

        public ICommand RemoveCommand
        {
            get { return PropertyBag.Get(() => RemoveCommand); }
            set { PropertyBag.Set(() => RemoveCommand, value); }
        }

        public Mode FilterMode
        {
            // Reads through the subclass's Filter, which each subclass constructor shown here sets
            // before anything else.
            get { return Filter.Mode; }
            set
            {
                Filter.Mode = value;
                OnPropertyChanged(() => FilterMode);
            }
        }

        /// <summary>
        /// Read-only, and no setter here raises a change for it.
        /// </summary>
        public string Synopsis { get { return Filter.Synopsis; } }

        public int FilterModeIndex
        {
            // Example: Allow reads as 1 and every other mode reads as 0. Writing 0 stores Deny,
            // and any other number, such as 1 or 5, stores Allow.
            get { return FilterMode == Mode.Allow ? 1 : 0; }
            set { FilterMode = (value == 0 ? Mode.Deny : Mode.Allow); }
        }

        public bool Enabled
        {
            get { return Filter.Enabled; }
            set
            {
                Filter.Enabled = value;
                OnPropertyChanged(() => Enabled);
            }
        }

        public bool IsValid
        {
            get { return PropertyBag.Get(() => IsValid); }
            set { PropertyBag.Set(() => IsValid, value); }
        }

        public string ValidationErrorMessage
        {
            get { return PropertyBag.Get(() => ValidationErrorMessage); }
            set { PropertyBag.Set(() => ValidationErrorMessage, value); }
        }
    }
}
