/*
 * Provides error and information trace entry points; the single-string overloads have empty
 * bodies, so every message is discarded after it is built.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	internal static class LocalTrace
	{
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void TraceError(string s)
		{
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void TraceError(string format, params object[] args)
		{
			// The message is formatted with the current culture before being discarded. A format
			// string that does not match args still throws FormatException.
			TraceError(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void TraceInformation(string s)
		{
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void TraceInformation(string format, params object[] args)
		{
			TraceInformation(string.Format(CultureInfo.CurrentCulture, format, args));
		}
	}
}
