/*
 * Extension methods on RegistryKey that open a subkey in an explicit 32-bit or 64-bit registry
 * view, plus a reader for boolean values. A view-specific open calls RegOpenKeyEx directly with a
 * WOW64 access flag, using the parent's raw handle pulled from a non-public field. The resulting
 * native handle is wrapped back into a managed RegistryKey through reflection on non-public
 * framework types and constructors, so that step depends on framework internals.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Obrotro.Console.Common
{
    public static class RegistryUtilities
    {
        private static class NativeMethods
        {
            // http://msdn.microsoft.com/en-us/library/windows/desktop/ms724897(v=VS.85).aspx
            [Flags] 
            public enum RegistryFlags : int 
            { 
                KEY_READ = 0x20019,
                KEY_WRITE = 0x20006,
                /// <summary>
                /// The two WOW64 flags pick the registry view; the switch below adds at most one of
                /// them to the access mask.
                /// </summary>
                KEY_WOW64_32_KEY = 0x200,
                KEY_WOW64_64_KEY = 0x100,            
            }

            public enum ReturnCode : int 
            { 
                ERROR_SUCCESS = 0, 
                ERROR_FILE_NOT_FOUND = 2 
            }

            // http://msdn.microsoft.com/en-us/library/windows/desktop/ms724897(v=VS.85).aspx
            [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
            internal static extern ReturnCode RegOpenKeyEx(
                IntPtr key,
                string subKeyName,
                uint ulOptions,
                RegistryFlags samDesired,
                out IntPtr subKey);
        }

        // This method is a clone of the standard RegistryKey.OpenSubKey
        // except it supports accessing both the 32-bit and 64-bit registry
        // on a 64-bit host using the passed-in RegistryView
        //
        // This isn't strictly necessary (we could just P/Invoke RegOpenKeyEx
        // ourselves), but this makes the calling code easier to read and write.
        //
        // This function uses some non-public bindings that could conceivably
        // break in future.
        //
        // We can use reflection on RegistryView because importing Microsoft.Win32.RegistryView
        // will break _on Windows XP_ due to it not existing - only 7 and above have it.
        public static RegistryKey OpenSubKey(this RegistryKey key, RegistryView view, string name)
        {
            // Opens read-only.
            return key.OpenSubKey(view, name, false);
        }

        public static RegistryKey OpenSubKey(this RegistryKey key, RegistryView view, string name, bool writable)
        {
            // Read access is always requested; write access is added on top only when writable is
            // true.
            var desiredAccess = NativeMethods.RegistryFlags.KEY_READ;

            switch (view)
            {
                case RegistryView.Default:
                    // The default view skips the native path and uses the standard managed call.
                    return key.OpenSubKey(name, writable);
                case RegistryView.Registry64:
                    desiredAccess |= NativeMethods.RegistryFlags.KEY_WOW64_64_KEY;
                    break;
                case RegistryView.Registry32:
                    desiredAccess |= NativeMethods.RegistryFlags.KEY_WOW64_32_KEY;
                    break;
                default:
                    // Any other RegistryView value throws.
                    throw new NotImplementedException("Unknown RegistryView");
            }

            if (writable)
            {
                desiredAccess |= NativeMethods.RegistryFlags.KEY_WRITE;
            }

            IntPtr nativeParentKey = key.NativeHandle();

            IntPtr nativeSubKey;
            // The out handle is used only when the call returns ERROR_SUCCESS.
            var retval = NativeMethods.RegOpenKeyEx(nativeParentKey, name, 0, desiredAccess, out nativeSubKey);
            if (retval != NativeMethods.ReturnCode.ERROR_SUCCESS)
            {
                switch (retval)
                {
                    case NativeMethods.ReturnCode.ERROR_FILE_NOT_FOUND:
                        // A missing subkey yields null, as RegistryKey.OpenSubKey does; any other
                        // code, such as access denied, throws with the numeric code in the
                        // message.
                        return null;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Unknown return code {0} from RegOpenKeyEx", retval));
                }
            }

            return WrapNativeRegistryHandle(nativeSubKey, writable, view);
        }

        // http://msdn.microsoft.com/en-us/library/windows/desktop/ms724878(v=VS.85).aspx
        // http://msdn.microsoft.com/en-us/library/windows/desktop/aa384129(v=VS.85).aspx
        public static bool? GetBoolValue(this RegistryKey key, string name)
        {
            var value = key.GetValue(name);
            if (value == null)
            {
                return null;
            }

            // Only integer (DWORD) values are read: 0 gives false and any other number, such as 1
            // or 5, gives true; strings and other types give null.
            if (value is int)
            {
                return ((int) value) != 0;
            }

            return null;
        }

        static IntPtr NativeHandle(this RegistryKey key)
        {
            // Reads the private "hkey" field and throws if this framework has no such field.
            FieldInfo f = typeof(RegistryKey).GetField("hkey", BindingFlags.Instance | BindingFlags.NonPublic);
            if (f == null)
            {
                throw new InvalidOperationException("getter is null");
            }

            var safeHandle = (SafeHandle) f.GetValue(key);
            // DangerousGetHandle takes no reference on the handle, so the parent key must stay
            // open while RegOpenKeyEx uses it.
            return safeHandle.DangerousGetHandle();
        }

        static RegistryKey WrapNativeRegistryHandle(IntPtr nativeSubKey, bool writable, RegistryView view)
        {
            Type internalType = typeof(SafeHandle).Assembly.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
            // The true argument makes the new handle own the native subkey, so disposing the
            // returned RegistryKey closes it.
            var safeSubKey = (SafeHandle) Activator.CreateInstance(internalType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { nativeSubKey, true }, null);

            Type registryViewType = typeof(SafeHandle).Assembly.GetType("Microsoft.Win32.RegistryView");

            object[] args;

            // On runtime major version 4 or later the non-public RegistryKey constructor also
            // receives the view, converted by name into the runtime's RegistryView type; earlier
            // runtimes get only handle and writable.
            if (Environment.Version.Major >= 4)
            {
                args = new object[] { safeSubKey, writable, Enum.Parse(registryViewType, view.ToString()) }; 
            }
            else
            {
                args = new object[] { safeSubKey, writable }; 
            }

            return (RegistryKey) Activator.CreateInstance(typeof (RegistryKey), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args, null);
        }
    }
}
