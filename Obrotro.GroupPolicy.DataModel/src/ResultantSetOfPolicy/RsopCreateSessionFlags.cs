/*
 * Options for creating an RSoP session. Each flag is one high bit of a 32-bit unsigned value, so
 * flags combine with bitwise OR.
 */
using System;

namespace Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy
{
    [Flags]
	public enum RsopCreateSessionFlags : uint
	{
        NoGpoFilter = 0x80000000,
        NoCseInvoke = 0x40000000,
        AssumeSlowLink = 0x20000000,
        LoopbackMerge = 0x10000000,
        LoopbackReplace = 0x08000000,
        AssumeUserWqlFilterTrue = 0x04000000,
        AssumeComputerWqlFilterTrue = 0x02000000,
	}
}
