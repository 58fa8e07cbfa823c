namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="ToggledIntegerEdit"/>: a number that can be switched off.
    /// </summary>
    public class ToggledIntegerModel : ToggledViewModel
    {
        public ToggledIntegerModel(object dataObject)
            : base(dataObject)
        {
        }

        public int Value
        {
            get { return (int)ParameterValue; }
            set { ParameterValue = value; }
        }
    }
}
