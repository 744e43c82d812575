/*
 * Debug logging helpers over Serilog's static logger. InitializeConsole points Log.Logger at a
 * timestamped console sink with a Debug minimum level. Until it runs, Serilog's default silent
 * logger discards these messages. The Conditional attribute removes calls to Write and the Trace
 * methods from builds without DEBUG; InitializeConsole calls remain in every build.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Serilog;

namespace mhtpo
{
    public static class DebugLog
    {
        [Conditional("DEBUG")]
        public static void Write(string message) => Log.Debug(message);

        /// <summary>
        /// CallerMemberName fills memberName with the calling member. The name text is appended to
        /// the template, so braces in it are parsed as extra properties.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Trace(object caller, string name = "", [CallerMemberName] string memberName = null)
            => Log.Debug("{Caller} → {Member} " + name, caller?.GetType().Name, memberName);
        
        [Conditional("DEBUG")]
        public static void TraceType(System.Type type, string name = "", [CallerMemberName] string memberName = null)
            => Log.Debug("{Caller} → {Member} " + name, type.Name, memberName);

        [Conditional("DEBUG")]
        public static void TraceThread(object caller, string name = "", [CallerMemberName] string memberName = null)
            => Log.Debug("{Caller} → {Member} (in thread {ThreadId})" + name, caller?.GetType().Name, memberName, Thread.CurrentThread.ManagedThreadId);
        
        public static void InitializeConsole()
        {
            var loggerConfiguration = new LoggerConfiguration();
            loggerConfiguration.WriteTo.Console(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");
            loggerConfiguration.MinimumLevel.Debug();
            Log.Logger = loggerConfiguration.CreateLogger();
        }
    }
}
