namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="ToggledMultilineStringEdit"/>: a text of several lines that can be
    /// switched off.
    /// </summary>
    public class ToggledMultilineStringViewModel : ToggledViewModel
    {
        public ToggledMultilineStringViewModel(object dataObject)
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
