namespace Obrotro.Console.Common
{
    /// <summary>
    /// Base class for models that keep their property values in a property bag.
    /// </summary>
    public abstract class ModelBase : ObjectWithPropertyBag
    {
        /// <summary>
        /// The property bag and change forwarding come from ObjectWithPropertyBag.
        /// </summary>
        protected ModelBase()
        {
        }
    }
}
