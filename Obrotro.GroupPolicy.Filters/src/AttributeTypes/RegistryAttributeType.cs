using System;
using System.Linq;
using ScriptingLib;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Win32;

namespace Obrotro.GroupPolicy.Filters.AttributeTypes
{
    /// <summary>
    /// Class that represents a registry attribute type.
    /// </summary>
    class RegistryAttributeType : IAttribute
    {        
        /// <summary>
        /// Decides whether the evidence path includes the current session number.
        /// </summary>
        private Phase _phase;
        private RegistryValueKind _registryType;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistryAttributeType" /> class.
        /// </summary>
        /// <param name="phase">The phase to use.</param>
        /// <param name="name">The attribute name.</param>
        public RegistryAttributeType(Phase phase, string name)
            : this(phase, RegistryValueKind.String, name)
        {
        }       
         
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistryAttributeType" /> class.
        /// </summary>
        /// <param name="phase">The phase to use.</param>
        /// <param name="type">The registry type.</param>
        /// <param name="name">The attribute name.</param>
        public RegistryAttributeType(Phase phase, RegistryValueKind type, string name)
        {
            this._phase = phase;
            AttributeName = name;
            _registryType = type;
        }

        /// <summary>
        /// Gets the Type of the attribute.
        /// </summary>
        public String AttributeType
        {
            get { return "RegistryAttributeType"; }
        }

        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        public String AttributeName { get; private set; }

        /// <summary>
        /// Configures the specified attribute type.
        /// </summary>
        /// <param name="attr">The attribute.</param>
        public void SaveAttribute(IGPFAttribute attr)
        {
            using (var comDisposer = new ComDisposer())
            {
                // The input collection and its first input are both added to the disposer so each
                // COM reference is released.
                var input = comDisposer.Add((IGPFInput)comDisposer.Add((IGPFInputCollection)attr.Inputs)[1]);
                
                var path = comDisposer.Add(input.CreateParameter("path"));
                var valueName = comDisposer.Add(input.CreateParameter("valueName"));
                var valueType = comDisposer.Add(input.CreateParameter("valueType"));
                
                // The doubled backslashes in the C# literal leave two backslash characters in the
                // expression text.
                FAString pathString = Expr.LiteralString("Software\\\\Policies\\\\Obrotro\\\\");
                // Only the Computer phase reads the machine-wide Evidence key; other phases
                // insert the current session number, e.g. session 3 gives ...\Obrotro\3\Evidence.
                if (_phase != Phase.Computer)
                {
                    pathString = Expr.Concat(pathString, Expr.IntToString(Expr.CurrentSession()), Expr.LiteralString("\\\\"));
                }

                pathString = Expr.Concat(pathString, Expr.LiteralString("Evidence"));

                path.SetExpression(pathString.Value);
                valueName.SetStringValue(AttributeName);
                // The registry kind is sent as its integer value; the two-argument constructor
                // defaults it to String.
                valueType.SetIntegerValue((int)_registryType);
            }
        }       
    }
}
