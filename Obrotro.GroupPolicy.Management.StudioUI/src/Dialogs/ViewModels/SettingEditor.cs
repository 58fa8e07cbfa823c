using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Console.CommonControls;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Dialogs.ViewModels
{
    /// <summary>
    /// Edits one setting in the control its EditUI names. The control works on an edit copy of the
    /// setting, which OK commits and Cancel drops.
    /// </summary>
    public class SettingEditor : WindowBaseViewModel
    {
        private readonly SettingInstance _edit;

        public SettingEditor(IUnityContainer container, SettingData setting)
            : base(container, Properties.SettingEditor.WindowTitle)
        {
            _edit = setting.Instance.BeginEdit();

            SettingName = setting.DisplayName;
            AppliesTo = setting.Definition.SupportedVersionsString;
            Description = setting.Definition.LocalizedExplanation;
            RelatedSettings = setting.Definition.RelatedSettingsValue;
            EditControl = CreateEditControl(setting.Definition.EditControlType, _edit.DataObject);

            OkCommand = new RelayCommand(o => Accept());
            CancelCommand = new RelayCommand(o => Close(true));
        }

        public string SettingName { get; private set; }

        public string AppliesTo { get; private set; }

        public string Description { get; private set; }

        public string RelatedSettings { get; private set; }

        /// <summary>
        /// Null when the setting names no edit control.
        /// </summary>
        public UserControl EditControl { get; private set; }

        public bool UseDefaultValue
        {
            get { return PropertyBag.Get(() => UseDefaultValue); }
            set { PropertyBag.Set(() => UseDefaultValue, value); }
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void Accept()
        {
            try
            {
                if (UseDefaultValue)
                {
                    _edit.RevertToDefault();
                }

                // OK configures the setting; a state the editor chose is kept.
                if (_edit.State == State.NotConfigured)
                {
                    _edit.State = State.Enabled;
                }

                _edit.Commit();
            }
            catch (Exception ex)
            {
                // A value the setting rejects keeps the dialog open.
                ShowErrorMessage(ex.Message);
                return;
            }

            Close(false);
        }

        /// <summary>
        /// The data model answers a plain UserControl for a setting without an editor. Otherwise
        /// the control's one-argument constructor takes its view model, which is built from the
        /// setting's data object (or is the data object itself).
        /// </summary>
        private static UserControl CreateEditControl(Type controlType, object dataObject)
        {
            if (controlType == null || controlType == typeof(UserControl))
            {
                return null;
            }

            var constructor = controlType.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1);
            if (constructor == null)
            {
                return null;
            }

            var viewModelType = constructor.GetParameters()[0].ParameterType;
            var viewModel = viewModelType.IsInstanceOfType(dataObject) ? dataObject : Activator.CreateInstance(viewModelType, dataObject);
            return (UserControl)constructor.Invoke(new[] { viewModel });
        }
    }
}
