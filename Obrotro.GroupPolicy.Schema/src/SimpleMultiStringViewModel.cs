/*
 * Edits a setting's list of strings directly through the list object held in the parameter value.
 * Commands add, remove and reorder items, and whether each is available follows NewItem and
 * SelectedIndex. After each change the selection is moved so that it keeps pointing at the
 * affected item.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleMultiStringEdit"/>: the setting's list of strings, changed in
    /// place. New items come from <see cref="NewItem"/>; remove and move act on the selected item.
    /// </summary>
    public class SimpleMultiStringViewModel : SettingViewModel
    {
        private string _newItem = string.Empty;
        private int _selectedIndex = -1;

        public SimpleMultiStringViewModel(object dataObject)
            : base(dataObject)
        {
            // A reference cast, so Values and ParameterValue are one list and every edit below
            // changes the setting itself.
            Values = (IList<string>)ParameterValue;
            AddCommand = new RelayCommand(p => Add(), p => !string.IsNullOrEmpty(NewItem));
            RemoveCommand = new RelayCommand(p => Remove(), p => SelectedIndex >= 0);
            UpCommand = new RelayCommand(p => Move(-1), p => SelectedIndex > 0);
            // Down needs a row after the selection: with 3 items, only indices 0 and 1 qualify.
            DownCommand = new RelayCommand(p => Move(1), p => SelectedIndex >= 0 && SelectedIndex < Values.Count - 1);
        }

        public IList<string> Values { get; private set; }

        public string NewItem
        {
            get { return _newItem; }
            set { _newItem = value; OnPropertyChanged("NewItem"); }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; OnPropertyChanged("SelectedIndex"); }
        }

        public ICommand AddCommand { get; private set; }
        public ICommand RemoveCommand { get; private set; }
        public ICommand UpCommand { get; private set; }
        public ICommand DownCommand { get; private set; }

        public string Label { get { return Texts.MultistringLabel; } }
        public string AddTooltip { get { return Texts.AddButtonTooltip; } }
        public string RemoveTooltip { get { return Texts.RemoveButtonTooltip; } }
        public string UpTooltip { get { return Texts.UpButtonTooltip; } }
        public string DownTooltip { get { return Texts.DownButtonTooltip; } }

        private void Add()
        {
            Values.Add(NewItem);
            Enable();
            NewItem = string.Empty;
            SelectedIndex = Values.Count - 1;
        }

        private void Remove()
        {
            var index = SelectedIndex;
            Values.RemoveAt(index);
            Enable();
            // Keeps the selection on the item that slid into the gap, or on the new last item;
            // removing index 2 of 3 selects 1, and removing the only item gives -1.
            SelectedIndex = index < Values.Count ? index : Values.Count - 1;
        }

        private void Move(int offset)
        {
            var index = SelectedIndex;
            var item = Values[index];
            Values.RemoveAt(index);
            // CanExecute keeps index + offset inside the list, so inserting after the removal puts
            // the item one place up or down.
            Values.Insert(index + offset, item);
            Enable();
            SelectedIndex = index + offset;
        }
    }
}
