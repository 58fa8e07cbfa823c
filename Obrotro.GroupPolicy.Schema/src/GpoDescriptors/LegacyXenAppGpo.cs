/*
 * Sends the descriptor operations through reflection to static methods of the ImaGpo type in
 * PSE.FarmGpo.dll, found in a Program Files extension folder. LoadAssembly searches once and
 * caches the result. After that, a missing or unloadable file makes every call return null and
 * makes Save and Refresh do nothing. The type codes are fixed here rather than taken from the
 * loaded type.
 */
using System;
using System.IO;
using System.Management.Automation;
using System.Reflection;
using System.Linq;

namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
    public class LegacyXenAppGpo : IDescriptor
    {
        private RuntimeDefinedParameterDictionary _parameters;

        /// <summary>
        /// This is null until the first load attempt, then records whether _gpoType was found; it
        /// is never reset.
        /// </summary>
        private static bool? _loaded;
        private static Type _gpoType;

        public static object CreateParameters()
        {
            // get_Parameters is the getter of a static Parameters property on the loaded type.
            return Invoke("get_Parameters");
        }

        public static object InitializeDefaultDrives()
        {
            return Invoke("InitializeDefaultDrives");
        }

        public LegacyXenAppGpo(RuntimeDefinedParameterDictionary parameters)
        {
            _parameters = parameters;
        }

        public object GetMachineGpo()
        {
            return Invoke("GetMachineGpo", _parameters);
        }

        public object GetMachineType()
        {
            return GpoType.Stream;
        }

        public object GetUserGpo()
        {
            return Invoke("GetUserGpo", _parameters);
        }

        public object GetUserType()
        {
            return GpoType.Stream;
        }

        public void Save()
        {
            Invoke("Save", _parameters);
        }

        public void Refresh()
        {
            Invoke("Refresh", _parameters);
        }

        private static object Invoke(string name, params object[] parameters)
        {
            if (!LoadAssembly())
                return null;

            try
            {
                // Only public methods are found by name. The instance methods pass the parameter
                // dictionary as the single argument.
                return _gpoType.GetMethod(name).Invoke(null, parameters);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the exception raised inside the called method, so callers see it rather
                // than the reflection wrapper.
                throw ex.InnerException;
            }
        }

        private static bool LoadAssembly()
        {
            if (_loaded != null)
                return _loaded.Value;

            var folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // Removing the suffix lets both Program Files folders be checked, the (x86) one first,
            // whichever one the process reports.
            if (folder.EndsWith(" (x86)", StringComparison.OrdinalIgnoreCase))
                folder = folder.Substring(0, folder.Length - " (x86)".Length);

            var files = new[]
                            {
                                Path.Combine(folder + " (x86)", @"Obrotro\Group Policy\Management\Extensions\PSE.FarmGpo.dll"),
                                Path.Combine(folder, @"Obrotro\Group Policy\Management\Extensions\PSE.FarmGpo.dll")
                            };

            var file = files.Where(File.Exists).FirstOrDefault();
            if (file != null)
            {
                try
                {
                    var assembly = Assembly.LoadFrom(file);
                    _gpoType = assembly.GetType("Obrotro.CMI.PSE.FarmGpo.ImaGpo");
                }
                catch (Exception)
                {
                }
            }

            _loaded = _gpoType != null;
            return _loaded.Value;
        }
    }
}
