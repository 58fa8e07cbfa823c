using System.Collections.ObjectModel;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SelectObjectEdit"/>: the setting's text, picked from a list that the
    /// PowerShell script in the metadata key "Script" retrieves from a computer the user names.
    /// </summary>
    public class SelectObjectEditViewModel : SettingViewModel
    {
        public SelectObjectEditViewModel(object dataObject)
            : base(dataObject)
        {
            Items = new ObservableCollection<object>();
            if (!string.IsNullOrEmpty(Value))
                Items.Add(Value);
            RetrieveListCommand = new RelayCommand(p => RetrieveList());
        }

        public ObservableCollection<object> Items { get; private set; }

        public string Value
        {
            get { return (string)ParameterValue; }
            set { ParameterValue = value; }
        }

        public ICommand RetrieveListCommand { get; private set; }

        public string ComboBoxLabel { get { return Texts.SelectObject_ComboBoxLabel; } }
        public string RetrieveListText { get { return Texts.SelectObject_RetrieveListButton; } }
        public string RetrieveListHelpText { get { return Texts.SelectObject_RetrieveListButtonHelpText; } }

        private void RetrieveList()
        {
            string script;
            Metadata.TryGetValue("Script", out script);
            var dialog = new SelectObjectSpecifyServer(script ?? string.Empty);
            if (dialog.ShowDialog() != true)
                return;

            var value = Value;
            Items.Clear();
            foreach (var item in dialog.Items)
                Items.Add(item);
            // The binding would clear the choice while the list is refilled.
            Value = value;
        }
    }
}
