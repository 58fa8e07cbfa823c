/*
 * Gathers the attribute types of every given schema into one read-only lookup keyed by type name.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    class AttributeTypes : ReadOnlyDictionary<string, IGPFObjectType>
    {
        public AttributeTypes(IEnumerable<IGPFSchema> schemas)
            : base(LoadTypes(schemas))
        {
        }

        static Dictionary<string, IGPFObjectType> LoadTypes(IEnumerable<IGPFSchema> schemas)
        {
            // A name repeated across schemas makes ToDictionary throw, so construction fails.
            return schemas
                .SelectMany(s => s.AttributeTypes.Cast<IGPFObjectType>())
                .ToDictionary(o => o.Name);
        }
    }
}
