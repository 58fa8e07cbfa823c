/*
 * Finds UserControl types among the types exported by the extension assemblies. Each enumeration
 * resolves ExtensionAssemblies from the container and flattens every assembly's exported types, so
 * the container must already hold that registration. FindUserControl filters this enumeration to
 * UserControl-derived types. It then tries an exact case-insensitive full-name match, then a
 * single prefix match, and otherwise falls back to the first of several prefix matches or to
 * UserControl itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    internal class ExtensionTypes : IExtensionTypes
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Provides loaded assemblies if this is called lazily.</param>
        internal ExtensionTypes(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// The instance of the container.
        /// </summary>
        private IUnityContainer _container;

        public Type FindUserControl(string typeName)
        {
            Trace.WriteLine("Looking for type matching " + typeName);
            // No typeRef is a legal clientsetting, and it means there is no UI for this client setting.
            if (string.IsNullOrEmpty(typeName))
            {
                Trace.WriteLine("No type found in schema");
                // Returning the base UserControl type instead of null lets callers always
                // construct a control; the same fallback is used when nothing matches.
                return typeof(UserControl);
            }
            IEnumerable<Type> userControlTypes = from t in this
                                                 where typeof(UserControl).IsAssignableFrom(t)
                                                 select t;
            Type destinationType = (from t in userControlTypes
                                   where typeName.Equals(t.FullName, StringComparison.OrdinalIgnoreCase)
                                   select t).FirstOrDefault();
            if (destinationType != null)
            {
                Trace.WriteLine("Found exact match: " + destinationType.FullName);
                return destinationType;
            }
            // Prefix example: typeName "A.B" with types "A.B.View" and "A.B.Edit" gives two
            // matches, so the last branch returns whichever comes first in assembly enumeration
            // order.
            var matches = from t in userControlTypes
                          where t.FullName.StartsWith(typeName, StringComparison.OrdinalIgnoreCase)
                          select t;
            // matches is a deferred query, so Count, Any and First each re-scan every exported
            // type.
            if (matches.Count() == 1)
            {
                destinationType = matches.First();
                Trace.WriteLine("Found single match: " + destinationType.FullName);
                return destinationType;
            }
            else if (!matches.Any())
            {
                Trace.WriteLine("Could not find type matching: " + typeName);
                return typeof(UserControl);
            }
            else
            {
                Type t = matches.First();
                Trace.WriteLine("Cannot distinguish between " + matches.Count() + " matches, using first match: "
                    + t.FullName);
                return t;
            }
        }

        public IEnumerator<Type> GetEnumerator()
        {
            // The assemblies are resolved on every call rather than cached here.
            return (from asm in _container.Resolve<ExtensionAssemblies>()
                    from type in asm.GetExportedTypes()
                    select type).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
