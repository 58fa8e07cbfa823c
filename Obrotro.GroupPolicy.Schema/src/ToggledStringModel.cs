namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="ToggledStringEdit"/>: a text that can be switched off.
    /// </summary>
    public class ToggledStringModel : ToggledViewModel
    {
        public ToggledStringModel(object dataObject)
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
