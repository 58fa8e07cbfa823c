using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// A collection of assemblies that may be exposing policy extensions
    /// </summary>
    public sealed class ExtensionAssemblies : ReadOnlyCollection<Assembly>
    {
        /// <summary>
        /// Holds singleton. May be set by LoadAssemblies.
        /// </summary>
        private static ExtensionAssemblies _instance;

        /// <summary>
        /// Gets a singleton instance of a optimally order list of extension assemblies, that
        /// will be lazily loaded when first accessed.
        /// </summary>
        public static ExtensionAssemblies Assemblies
        {
            get
            {
                // The first access loads and caches the list; there is no lock, so two threads
                // racing here may each load the list, and the last one assigned is kept.
                if (_instance == null)
                    _instance = LoadAssemblies();
                return _instance;
            }
        }

        /// <summary>
        /// Loads the extension assemblies from zero or more sources.
        /// </summary>
        /// <returns>The combines extension assemblies.</returns>
        private static ExtensionAssemblies LoadAssemblies()
        {
            // Registry entries come before file-system ones, so the registry list is searched
            // first for a type or schema by order.
            var s = Enumerable.Empty<Assembly>().Concat(LoadFromRegistry()).Concat(LoadFromFileSystem());
            // ToList forces every Assembly.Load here, so a load failure on a registry entry is
            // thrown from the first access to Assemblies, not later.
            return new ExtensionAssemblies(s.ToList());
        }

        /// <summary>
        /// Attempts to load assemblies from the registry.
        /// </summary>
        /// <returns>The assenblies loaded from the HKLM/Software/Obrotro/GroupPolicy/Extensions value</returns>
        private static IEnumerable<Assembly> LoadFromRegistry()
        {
            // If there is an entry in the registry, it overrides any others.
            RegistryKey rootKey =
                Registry.LocalMachine.OpenSubKey(@"Software\Obrotro\GroupPolicy");
            // The managed open only tests whether the key exists; the value itself is read through
            // the native call so the 64-bit view can be chosen.
            if (rootKey != null)
            {
                // Each entry is passed to Assembly.Load as a full or display assembly name, not as
                // a file path.
                return
                    from fullName in GetExtensionsFromRegistry()
                    select Assembly.Load(fullName);
            }
            // Not present, so use default
            return Enumerable.Empty<Assembly>();
        }

        /// <summary>
        /// Gets the extension assembly file names from the registry (if present).
        /// </summary> 
        /// <returns>Array with file names.</returns>
        private static string[] GetExtensionsFromRegistry()
        {
            RegistryHandle key;
            // Wow64_64Key makes a 32-bit process read the 64-bit registry view, so both bitnesses
            // see the same list.
            const RegistryAccess ra = RegistryAccess.QueryValue | RegistryAccess.Wow64_64Key;
            int result =
                NativeMethods.RegOpenKeyEx(RegistryHandle.LocalMachine, @"Software\Obrotro\GroupPolicy", 0, ra, out key);
            if (result != 0)
            {
                Trace.WriteLine(
                    "ExtensionAssemblies.GetExtensionsFromRegistry: " +
                    @"RegOpenKeyEx on HKLM\Software\Obrotro\GroupPolicy returned " + result);
                return new string[0];
            }
            // A zero or -1 handle counts as invalid under SafeHandleZeroOrMinusOneIsInvalid, even
            // when the call reports success.
            if ((key == null) || (key.IsInvalid))
            {
                Trace.WriteLine("ExtensionAssemblies.GetExtensionsFromRegistry: RegOpenKeyEx returned invalid key");
                return new string[0];
            }
            // Disposing the handle calls RegCloseKey through ReleaseHandle, because this handle
            // was created as owning.
            using (key)
            {
                uint size = 0;
                RegistryValueKind valueKind;
                // The first query passes a null buffer only to learn the value's type and its size
                // in bytes.
                result = NativeMethods.RegQueryValueEx(key, "Extensions", IntPtr.Zero, out valueKind, null, ref size);
                // Result 2 is the Win32 code for a value that is not found.
                if (result == 2)
                {
                    Trace.WriteLine(
                        "ExtensionAssemblies.GetExtensionsFromRegistry: " +
                        @"HKLM\Software\Obrotro\GroupPolicy\Extensions not found");
                    return new string[0];
                }
                if (valueKind != RegistryValueKind.MultiString)
                {
                    Trace.WriteLine(
                        "ExtensionAssemblies.GetExtensionsFromRegistry: RegQueryValueEx on " +
                        @"HKLM\Software\Obrotro\GroupPolicy\Extensions returned " + result);
                    return new string[0];
                }
                // Size is in bytes, so the buffer holds UTF-16 text with two-byte characters.
                var buffer = new byte[size];
                result = NativeMethods.RegQueryValueEx(key, "Extensions", IntPtr.Zero, out valueKind, buffer, ref size);
                if (result != 0)
                {
                    Trace.WriteLine(
                        "ExtensionAssemblies.GetExtensionsFromRegistry: RegQueryValueEx on " +
                        @"HKLM\Software\Obrotro\GroupPolicy\Extensions returned " + result);
                    return new string[0];
                }
                // A REG_MULTI_SZ ends with two null characters (4 bytes), which are cut here. For
                // example, "A\0B\0\0" takes 10 bytes, leaving "A\0B" and splitting into "A" and
                // "B". A value of 4 bytes or less holds no entries, so an empty array is returned.
                if (buffer.Length <= 4)
                    return new string[0];
                string data = Encoding.Unicode.GetString(buffer, 0, buffer.Length - 4);
                return data.Split((char)0);
            }
        }
        /// <summary>
        /// Finds assemblies on the file system and loads them.
        /// </summary>
        /// <returns>The assemblies loaded from the ExtensionV2 directories</returns>
        private static IEnumerable<Assembly> LoadFromFileSystem()
        {
            try
            {
                string[] fileNames = GetExtensionsFromFileSystem();
                // Each file is loaded here, and a file that cannot be loaded is skipped.
                var loaded = new List<Assembly>();
                foreach (string f in fileNames)
                {
                    try
                    {
                        loaded.Add(Assembly.Load(new AssemblyName {CodeBase = f}));
                    }
                    catch (Exception)
                    {
                    }
                }
                return loaded;
            }
            catch (Exception)
            {
                return Enumerable.Empty<Assembly>();
            }
        }

        /// <summary>
        /// Uses the file system to find extension dlls.
        /// </summary>
        private static string[] GetExtensionsFromFileSystem()
        {
            // First is installation location of model assemblies.
            // That location is first because explicitly registered extensions
            // are searched for in the default places, so if we listed the explicit
            // registrations before default, it may find the default first. It matters
            // because the data model is empty in external extensions, so we need the AnF
            // version.
            string thisAssemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // A 32-bit process gets the "(x86)" folder; the suffix is removed so that both the
            // native and the x86 folders can be built from the same base.
            if (programFilesFolder.EndsWith(" (x86)", StringComparison.OrdinalIgnoreCase))
                programFilesFolder = programFilesFolder.Substring(0, programFilesFolder.Length - " (x86)".Length);
            var directories = new List<string>();
            if (!String.IsNullOrEmpty(thisAssemblyFolder))
                directories.Add(Path.Combine(thisAssemblyFolder, @"ExtensionsV2"));
            // May be installed in both the 32-bit and 64-bit Program Files folders (32-bit consoles take control
            // of the 64-bit extensions folder, while the 64-bit extensions provide the 64-bit policy and gpedit).
            // Prefer the native ProgramFiles, since if you click an .adm/x file on a 64-bit system, it will
            // spawn a 32-bit gpedit with the native Program Files folder.
            if (IntPtr.Size == 8)
            {
                directories.Add(Path.Combine(programFilesFolder, @"Obrotro\Group Policy\Management\ExtensionsV2"));
                directories.Add(Path.Combine(programFilesFolder + " (x86)", @"Obrotro\Group Policy\Management\ExtensionsV2"));
            }
            else
            {
                directories.Add(Path.Combine(programFilesFolder + " (x86)", @"Obrotro\Group Policy\Management\ExtensionsV2"));
                directories.Add(Path.Combine(programFilesFolder, @"Obrotro\Group Policy\Management\ExtensionsV2"));
            }
            // Distinct removes the duplicate folder when both paths are the same, for example on a
            // 32-bit OS, so no folder is scanned twice.
            var filteredDirectories = directories.Distinct(StringComparer.OrdinalIgnoreCase).Where(d => Directory.Exists(d));
            // Search each profile for DLLs
            // Only first occurance of dll by name should be used
            var nameFileNamePairs = filteredDirectories.SelectMany(d => Directory.GetFiles(d, "*.dll", SearchOption.TopDirectoryOnly), (d, f) => new {d, f});
            // Grouping by bare file name keeps directory order, so First is the copy found in the
            // earliest folder in the search order.
            var distinctDlls = nameFileNamePairs.GroupBy(a => Path.GetFileName(a.f), a => a.f);
            var firstOnlyDlls = distinctDlls.Select(s => s.First()).ToList();
            return firstOnlyDlls.ToArray();
        }

        /// <summary>
        /// Private constructor, called only within LoadAssemblies.
        /// </summary>
        /// <param name="asms"></param>
        private ExtensionAssemblies(IList<Assembly> asms)
            : base(asms)
        {
        }

        #region Private nested classes
        private class RegistryHandle : SafeHandleZeroOrMinusOneIsInvalid
    { 
        /// <summary>
        /// This is the predefined HKEY_LOCAL_MACHINE handle value. It is built with ownsHandle
        /// false so that it is never closed.
        /// </summary>
        internal static readonly RegistryHandle LocalMachine = new RegistryHandle(new IntPtr(unchecked((int)0x80000002)));

        /// <summary>
        /// The marshaller uses this owning constructor for handles returned through out parameters.
        /// </summary>
        internal RegistryHandle() : base(true) 
        { 
        } 

        private RegistryHandle(IntPtr handle) : base(false) 
        {
            SetHandle(handle); 
        } 
 
        protected override bool ReleaseHandle() 
        { 
            return (NativeMethods.RegCloseKey(handle) == 0); 
        } 
    }

        private static class NativeMethods
        {
            [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern int RegOpenKeyEx(RegistryHandle hKey, String subKey, int options, RegistryAccess sam, out RegistryHandle hkResult); 
 
            [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Unicode, SetLastError = true)] 
            public static extern int RegQueryValueEx(RegistryHandle hKey, string valueName, IntPtr reserved, out RegistryValueKind lpType, byte[] data, ref uint lpcbData);

            [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", SetLastError = true)]
            public static extern int RegCloseKey(IntPtr hKey);
        }

        [Flags]
        private enum RegistryAccess
        {
            QueryValue = 0x0001,
            SetValue = 0x0002,
            CreateSubKey = 0x0004,
            EnumerateSubKey = 0x0008,
            Notify = 0x0010,
            CreateLink = 0x0020,
            Wow64_32Key = 0x0200,
            Wow64_64Key = 0x0100,
            Wow64Res = 0x0300
        }
        #endregion
    }
}
