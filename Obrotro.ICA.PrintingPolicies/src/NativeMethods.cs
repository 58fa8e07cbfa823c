/*
 * Declares P/Invoke signatures for Windows network resource enumeration in mpr.dll. WNetOpenEnum
 * opens an enumeration handle, WNetEnumResource fills a caller buffer with NETRESOURCE records,
 * and WNetCloseEnum releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Network resource enumeration (mpr.dll), used to browse for shared printers.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// These values match the Win32 display types that the native call writes into
        /// dwDisplayType.
        /// </summary>
        public enum RESOURCE_DISPLAYTYPE
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0,
            RESOURCEDISPLAYTYPE_DOMAIN = 1,
            RESOURCEDISPLAYTYPE_SERVER = 2,
            RESOURCEDISPLAYTYPE_SHARE = 3,
            RESOURCEDISPLAYTYPE_NETWORK = 6,
            RESOURCEDISPLAYTYPE_ROOT = 7
        }

        /// <summary>
        /// Passed to WNetOpenEnum to enumerate the whole network, limited to print resources and
        /// containers.
        /// </summary>
        internal const int RESOURCE_GLOBALNET = 2;
        internal const int RESOURCETYPE_PRINT = 2;
        internal const int RESOURCEUSAGE_CONTAINER = 2;
        /// <summary>
        /// WNetEnumResource returns this when no entries remain, which ends the enumeration loop.
        /// </summary>
        internal const int ERROR_NO_MORE_ITEMS = 259;

        /// <summary>
        /// The sequential Unicode layout matches the native NETRESOURCEW, so records in the buffer
        /// map onto these fields in order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal class NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public RESOURCE_DISPLAYTYPE dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// A null lpNetResource starts the enumeration at the root of the network.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        internal static extern int WNetOpenEnum(int dwScope, int dwType, int dwUsage, NETRESOURCE lpNetResource, out IntPtr lphEnum);

        /// <summary>
        /// lpcCount is in and out: -1 asks for as many entries as fit in the buffer, and on return
        /// it holds the number written.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        internal static extern int WNetEnumResource(IntPtr hEnum, ref int lpcCount, IntPtr lpBuffer, ref int lpBufferSize);

        [DllImport("mpr.dll")]
        internal static extern int WNetCloseEnum(IntPtr hEnum);
    }
}
