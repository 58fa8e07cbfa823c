using ScriptingLib;
using Obrotro.GroupPolicy.Utilities;


namespace Obrotro.GroupPolicy.Filters.AttributeTypes
{
    /// <summary>
    /// Class that represents an environment variable attribute type.
    /// </summary>
    class EnvironmentVariableAttributeType : IAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentVariableAttributeType"/> class.
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        public EnvironmentVariableAttributeType(string attributeName)
        {
            // Written into the "name" parameter when the attribute is saved.
            AttributeName = attributeName;
        }

        /// <summary>
        /// Gets the Type of the attribute.
        /// </summary>
        public string AttributeType
        {
            get { return "EnvironmentVariableAttributeType"; }
        }

        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        public string AttributeName { get; private set; }

        /// <summary>
        /// Save to the attribute to the specified IAttribute.
        /// </summary>
        /// <param name="attr">The attribute to configure.</param>
        public void SaveAttribute(IGPFAttribute attr)
        {
            // The disposer releases each COM object added to it when the block ends, including the
            // input collection and input.
            using (var comDisposer = new ComDisposer())
            {
                // Inputs is indexed from 1 here; the first input receives the parameters.
                var input = comDisposer.Add((IGPFInput)comDisposer.Add((IGPFInputCollection)attr.Inputs)[1]);
                {
                    var name = comDisposer.Add(input.CreateParameter("name"));
                    name.SetStringValue(AttributeName);
                }
            }
        }
    }
}
