/*
 * Wraps the static Serilog logger at five levels. Each wrapper is marked Conditional on DEBUG, so
 * calls to it, together with the evaluation of their arguments, are removed from any build of the
 * calling code that does not define that symbol.
 */
namespace Rebex
{
	using System.Diagnostics;

	public static class CustomVerbs
	{
		private const string DebugSymbol = "DEBUG";

		[Conditional("DEBUG")]
		public static void DebugLog(string messageTemplate, params object[] arguments) => Serilog.Log.Debug(messageTemplate, arguments);

		[Conditional("DEBUG")]
		public static void DebugError(string messageTemplate, params object[] arguments) => Serilog.Log.Error(messageTemplate, arguments);

		[Conditional("DEBUG")]
		public static void DebugInformation(string messageTemplate, params object[] arguments) => Serilog.Log.Information(messageTemplate, arguments);

		[Conditional("DEBUG")]
		public static void DebugVerbose(string messageTemplate, params object[] arguments) => Serilog.Log.Verbose(messageTemplate, arguments);

		[Conditional("DEBUG")]
		public static void DebugWarning(string messageTemplate, params object[] arguments) => Serilog.Log.Warning(messageTemplate, arguments);
	}
}
