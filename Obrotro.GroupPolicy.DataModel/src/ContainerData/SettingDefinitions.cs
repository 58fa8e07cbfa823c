/*
 * Builds the list of setting definitions from the extension types resolved from the container,
 * keeping only types that carry SettingDataObjectAttribute directly. The first enumeration loads
 * and caches the list, and every later enumeration reuses it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    public class SettingDefinitions : IEnumerable<SettingDefinition>
    {
        public SettingDefinitions(IUnityContainer container)
        {
            _container = container;
        }

        public IEnumerator<SettingDefinition> GetEnumerator()
        {
            // Loading happens once: nothing resets the cache, so extension types that appear after
            // the first enumeration are never picked up.
            if (_loaded == null)
            {
                _loaded = LoadTypes();
            }

            return _loaded.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IList<SettingDefinition> LoadTypes()
        {
            return _container.Resolve<IExtensionTypes>()
                .Where(t => t.GetCustomAttributes(typeof (SettingDataObjectAttribute), inherit: false).Length != 0)
                .Select(t => new SettingDefinition(_container, t))
                .ToList();
        }

        private readonly IUnityContainer _container;
        private IList<SettingDefinition> _loaded;
    }
}
