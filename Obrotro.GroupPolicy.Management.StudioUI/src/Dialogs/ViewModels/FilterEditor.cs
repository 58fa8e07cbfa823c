using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels
{
    /// <summary>
    /// Edits the filters of one kind of a policy. The entries are copies; OK hands them to the
    /// filter schema, Cancel drops them. Each entry adds a new one after itself or removes itself.
    /// </summary>
    public class FilterEditor : WindowBaseViewModel, IFilterCommands
    {
        private readonly FilterSchema _schema;

        public FilterEditor(IUnityContainer container, FilterSchema schema)
            : base(container, Properties.FilterEditor.ResourceManager.GetString("WindowTitle"))
        {
            _schema = schema;
            FilterName = schema.Schema.LocalizedName;

            // A filter kind that allows one filter only offers Add while there is none.
            AddCommand = new RelayCommand(o => AddInstance(o as FilterEditors.ViewModels.FilterBase),
                                          o => !_schema.Schema.IsSingletonFilter || Instances.Count == 0);
            RemoveCommand = new RelayCommand(o => Instances.Remove((FilterEditors.ViewModels.FilterBase)o), o => o != null);
            ValidationErrorCommand = new RelayCommand(o => OnValidationError((ValidationErrorEventArgs)o));
            OkCommand = new RelayCommand(o => Accept(), o => Instances.All(i => i.IsValid));
            CancelCommand = new RelayCommand(o => Close(true));

            Instances = new ObservableCollection<FilterEditors.ViewModels.FilterBase>(schema.BeginEdit(this).Instances);
            // A filter that is being assigned starts with one empty entry.
            if (Instances.Count == 0)
            {
                AddInstance(null);
            }
        }

        public string FilterName { get; private set; }

        public ObservableCollection<FilterEditors.ViewModels.FilterBase> Instances { get; private set; }

        public ICommand AddCommand { get; set; }

        public ICommand RemoveCommand { get; set; }

        public ICommand ValidationErrorCommand { get; private set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void AddInstance(FilterEditors.ViewModels.FilterBase after)
        {
            var instance = _schema.CreateInstance(this, null);
            Instances.Insert(after == null ? Instances.Count : Instances.IndexOf(after) + 1, instance);
        }

        /// <summary>
        /// Marks the entry whose field reported (or cleared) a validation error.
        /// </summary>
        private static void OnValidationError(ValidationErrorEventArgs e)
        {
            var element = e.OriginalSource as FrameworkElement;
            var instance = element != null ? element.DataContext as FilterEditors.ViewModels.FilterBase : null;
            if (instance != null)
            {
                instance.IsValid = e.Action == ValidationErrorEventAction.Removed;
                instance.ValidationErrorMessage = instance.IsValid ? null : e.Error.ErrorContent as string;
            }
        }

        private void Accept()
        {
            _schema.Instances = Instances.ToList();
            _schema.IsConfigured = Instances.Any();
            Close(false);
        }
    }
}
