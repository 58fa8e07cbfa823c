/*
 * Merges the client setting types of every given schema into one read-only lookup keyed by type
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    class ClientSettingTypes : ReadOnlyDictionary<string, IGPFObjectType>
    {
        public ClientSettingTypes(IEnumerable<IGPFSchema> schemas)
            : base(LoadTypes(schemas))
        {
        }

        static Dictionary<string, IGPFObjectType> LoadTypes(IEnumerable<IGPFSchema> schemas)
        {
            // A name repeated across schemas makes ToDictionary throw, so construction fails.
            return schemas
                .SelectMany(s => s.ClientSettingTypes.Cast<IGPFObjectType>())
                .ToDictionary(o => o.Name);
        }
    }
}
