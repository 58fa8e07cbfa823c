/*
 * Builds a category tree per phase from the setting definitions held in the container, and caches
 * each tree so that repeated requests for a phase return the same instance.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    class CategoryTrees
    {
        readonly IUnityContainer _container;
        readonly Dictionary<Phase, CategoryTree> _cache = new Dictionary<Phase, CategoryTree>();

        public CategoryTrees(IUnityContainer container)
        {
            _container = container;
        }

        public CategoryTree GetTree(Phase phase)
        {
            CategoryTree categoryTree = _cache.ValueOrDefault(phase);
            if (categoryTree == null)
            {
                categoryTree = new CategoryTree(_container);
                SettingDefinitions settingDefinitions = _container.Resolve<SettingDefinitions>();
                // Bitwise test: a definition is placed when its phase shares any flag with the
                // requested one, so a combined request collects the definitions of each part.
                foreach (SettingDefinition definition in settingDefinitions.Where(d => (d.Phase & phase) != 0))
                {
                    categoryTree.PlaceNewChild(definition);
                }
                _cache[phase] = categoryTree;
            }
            return categoryTree;
        }
    }
}
