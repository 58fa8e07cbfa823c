namespace Obrotro.GroupPolicy.Utilities.Diagnostics
{
	/// <summary>
	/// Severity level of a diagnostic message.
	/// </summary>
	public enum Severity
	{
		/// <summary>
		/// Lower numbers are more severe, running from Critical at zero to Insignificant at nine.
		/// </summary>
		Critical = 0,
		Urgent = 1,
		Significant = 2,
		Important = 3,
		ImportantDetailed = 4,
		Informational = 5,
		InformationalDetailed = 6,
		Notable = 7,
		NotableDetailed = 8,
		Insignificant = 9,
	}

	/// <summary>
	/// See http://msdn2.microsoft.com/en-us/library/system.diagnostics.accessibilitymembermodifier.aspx
	/// </summary>
	public enum Accessibility
	{
		/// <summary>
		/// Values start at five and follow the Severity numbering, so an accessibility can share
		/// the same nine-step scale.
		/// </summary>
		Public = 5,
		ProtectedInternal = 6,
		Internal = 7,
		Protected = 8,
		Private = 9,
	}

	/// <summary>
	/// This interface provides statement level tracing.
	/// </summary>
	/// <remarks>
	/// Agents should make heavy use of it.
	/// </remarks>
	public interface ITrace
	{
		#region API for general trace statements

		/// <summary>
		/// If the first parameter is determined to be FALSE, a trace would be written with
		/// the specified format and arguments.  Also Debugger.Break() is called so we
		/// can examine the call stack.
		/// </summary>
		/// <remarks>
		/// NOTE: If "format" contains string tokens (i.e. "%s" or "%d") we assume the
		/// caller is using the older, C-style, printf method to write trace.  In this
		/// case we need to convert to the .NET formatting first.
		/// </remarks>
		/// <param name="condition">The assertion signal as a boolean</param>
		/// <param name="format">The command to write</param>
		/// <param name="args">The arguments to the command</param>
		void Assert(bool condition, string format, params object[] args);

		/// <summary>
		/// Trace an error with given message and arguments
		/// </summary>
		/// <remarks>
		/// NOTE: If "format" contains string tokens (i.e. "%s" or "%d") we assume the
		/// caller is using the older, C-style, printf method to write trace.  In this
		/// case we need to convert to the .NET formatting first.
		/// </remarks>
		/// <param name="format">The command to write</param>
		/// <param name="args">The arguments to the command</param>
		void Error(string format, params object[] args);
		/// <summary>
		/// Same as the plain Error overload but with an explicit severity; the printf-style format
		/// conversion described above applies here too.
		/// </summary>
		void Error(Severity severity, string format, params object[] args);

		/// <summary>
		/// Warning follows the same format rules as Error, with or without an explicit severity.
		/// </summary>
		void Warning(string format, params object[] args);
		void Warning(Severity severity, string format, params object[] args);

		/// <summary>
		/// Trace a informational message with given message and arguments
		/// </summary>
		/// <remarks>
		/// NOTE: If "format" contains string tokens (i.e. "%s" or "%d") we assume the
		/// caller is using the older, C-style, printf method to write trace.  In this
		/// case we need to convert to the .NET formatting first.
		/// </remarks>
		/// <param name="format">The command to write</param>
		/// <param name="args">The arguments to the command</param>
		void Info(string format, params object[] args);
		/// <summary>
		/// Explicit-severity form of Info; the format and arguments are handled as in the plain
		/// overload.
		/// </summary>
		void Info(Severity severity, string format, params object[] args);

		/// <summary>
		/// Logs the entry point of a method.
		/// </summary>
		/// <param name="type">The accessibility type of the method.</param>
		/// <param name="className">The class name</param>
		/// <param name="methodName">The method name</param>
		void Entry(Accessibility type, string className, string methodName);

		/// <summary>
		/// Logs the entry point of a method along with additional trace parameters.
		/// </summary>
		/// <remarks>
		/// NOTE: If "format" contains string tokens (i.e. "%s" or "%d") we assume the
		/// caller is using the older, C-style, printf method to write trace.  In this
		/// case we need to convert to the .NET formatting first.
		/// </remarks>
		/// <param name="type">The accessibility type of the method</param>
		/// <param name="className">The class name</param>
		/// <param name="methodName">The method name</param>
		/// <param name="format">The command to write</param>
		/// <param name="args">The arguments to the command</param>
		void Entry(Accessibility type, string className, string methodName, string format, params object[] args);

		/// <summary>
		/// Logs the exit point of a method.
		/// </summary>
		/// <param name="type">The accessibility type of the method.</param>
		/// <param name="className">The .NET class name</param>
		/// <param name="methodName">The .NET method name</param>
		void Exit(Accessibility type, string className, string methodName);
		/// <summary>
		/// Logs the exit point of a method along with extra trace information.
		/// </summary>
		/// <remarks>
		/// NOTE: If "format" contains string tokens (i.e. "%s" or "%d") we assume the
		/// caller is using the older, C-style, printf method to write trace.  In this
		/// case we need to convert to the .NET formatting first.
		/// </remarks>
		/// <param name="type">The accessibility type of the method</param>
		/// <param name="className">The .NET class name</param>
		/// <param name="methodName">The .NET method name</param>
		/// <param name="format">The command to write</param>
		/// <param name="args">The arguments to the command</param>
		void Exit(Accessibility type, string className, string methodName, string format, params object[] args);

		#endregion
	}
}
