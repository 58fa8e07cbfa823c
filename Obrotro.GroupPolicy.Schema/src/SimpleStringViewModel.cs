namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleStringEdit"/>: the setting's text.
    /// </summary>
    public class SimpleStringViewModel : SettingViewModel
    {
        public SimpleStringViewModel(object dataObject)
            : base(dataObject)
        {
        }

        public string Value
        {
            get { return (string)ParameterValue; }
            set { ParameterValue = value; }
        }
    }
}
