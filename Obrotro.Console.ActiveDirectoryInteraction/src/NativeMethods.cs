/*
 * Declares the netapi32 calls that report whether the computer is joined to a domain or a
 * workgroup, and that free the buffer those calls return.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    internal static class NativeMethods
    {
        /// <summary>
        /// NETSETUP_JOIN_STATUS: how the computer is joined.
        /// </summary>
        internal enum NetJoinStatus
        {
            /// <summary>
            /// The values follow the native enumeration order, so the implicit numbers 1 to 3 must
            /// stay in this order.
            /// </summary>
            NetSetupUnknownStatus = 0,
            NetSetupUnjoined,
            NetSetupWorkgroupName,
            NetSetupDomainName
        }

        // http://msdn.microsoft.com/en-us/library/aa370423(VS.85).aspx
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        internal static extern int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status);

        // http://msdn.microsoft.com/en-us/library/aa370304(VS.85).aspx
        [DllImport("netapi32.dll")]
        internal static extern int NetApiBufferFree(IntPtr buffer);
    }
}
