using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Holds a data template for each view marked with <see cref="DataTemplatedAttribute"/>, so
    /// that a view model placed as content is shown in its view. Views are recorded per assembly
    /// with <see cref="LoadAutoDataTemplates"/>; every instance of this dictionary, and the
    /// application's resources when there is an application, see all the recorded views.
    /// </summary>
    public class AutoDataTemplateResourceDictionary : ResourceDictionary
    {
        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<Type, Type> ViewsByViewModel = new Dictionary<Type, Type>();
        private static readonly HashSet<Assembly> LoadedAssemblies = new HashSet<Assembly>();
        private static readonly ResourceDictionary Templates = new ResourceDictionary();
        private static bool _mergedIntoApplication;

        public AutoDataTemplateResourceDictionary()
        {
            MergedDictionaries.Add(Templates);
        }

        /// <summary>
        /// Records the views of the assembly. Loading an assembly a second time does nothing.
        /// </summary>
        public static void LoadAutoDataTemplates(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            lock (SyncRoot)
            {
                if (!LoadedAssemblies.Add(assembly))
                {
                    return;
                }

                foreach (var viewType in assembly.GetTypes())
                {
                    foreach (DataTemplatedAttribute attribute in viewType.GetCustomAttributes(typeof(DataTemplatedAttribute), false))
                    {
                        ViewsByViewModel[attribute.ViewModelType] = viewType;
                        var template = new DataTemplate(attribute.ViewModelType)
                        {
                            VisualTree = new FrameworkElementFactory(viewType)
                        };
                        template.Seal();
                        Templates[new DataTemplateKey(attribute.ViewModelType)] = template;
                    }
                }

                if (!_mergedIntoApplication && Application.Current != null)
                {
                    Application.Current.Resources.MergedDictionaries.Add(Templates);
                    _mergedIntoApplication = true;
                }
            }
        }

        /// <summary>
        /// Finds the view recorded for the view model type or, failing that, for its nearest base
        /// type.
        /// </summary>
        public static bool TryGetViewForViewModel(Type viewModelType, out Type viewType)
        {
            lock (SyncRoot)
            {
                for (var type = viewModelType; type != null; type = type.BaseType)
                {
                    if (ViewsByViewModel.TryGetValue(type, out viewType))
                    {
                        return true;
                    }
                }
            }

            viewType = null;
            return false;
        }
    }
}
