/*
 * Mirrors a native counted string: two ushort lengths followed by a marshalled wide-string buffer.
 */
using System.Runtime.InteropServices;

namespace Obrotro.Console.Common
{
    internal struct UNICODE_STRING
    {
        internal ushort Length;
        internal ushort MaximumLength;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Buffer;
    }
}
