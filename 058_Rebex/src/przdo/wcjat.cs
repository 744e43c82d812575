/*
 * Two singleton prompt implementations. ConsolePrompt forwards each member directly to static
 * methods of ftdmi. LoggingConsolePrompt runs each step through ConsolePrompt.Instance and also
 * writes the outcome to the Serilog static logger.
 */
using Spectre.Console;
using System;
using System.Diagnostics.CodeAnalysis;

namespace przdo
{
    public class ConsolePrompt : ueoqc, indvn
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly ConsolePrompt instance = new ConsolePrompt();
        /// <summary>
        /// The private constructor keeps Instance as the only object of this class.
        /// </summary>
        private ConsolePrompt() { }
        public static ConsolePrompt Instance => instance;
        public T xqpnh<T>(string description, Func<T> logic, Func<T, string> formatResult) => ftdmi.qbmck<T>(description, logic, formatResult);
        public bool eibkd(string prompt, bool? defaultValue = null) => ftdmi.lzyps(prompt, defaultValue);
        public string pvawd(string prompt) => ftdmi.hwxpy(prompt);
        public string irtxg(bool confirm, string enterPasswordMessage = "Enter password:", string reenterPasswordMessage = "Retype password:", string failureMessage = "Passwords do not match!") => ftdmi.qtrzv(confirm, enterPasswordMessage, reenterPasswordMessage, failureMessage);
        [return: NotNullIfNotNull("defaultValue")]
        public string? bkyxo(string prompt, string? defaultValue = null) => ftdmi.emxcs(prompt, defaultValue);
    }

    public class LoggingConsolePrompt : indvn
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly indvn instance = new LoggingConsolePrompt();
        private LoggingConsolePrompt() { }
        public static indvn Instance => instance;

        public T xqpnh<T>(string description, Func<T> logic, Func<T, string> formatResult)
        {
            T data;
            try
            {
                // An exception is logged at Error level with the description and rethrown with a
                // bare throw, which keeps the original stack trace; nothing is logged as success
                // in that case.
                data = ConsolePrompt.Instance.xqpnh<T>(description, logic, formatResult);
            } catch
            {
                Serilog.Log.Error(jmrgw.qfnoc(description) + global::af.av(15301), global::af.av(15283));
                throw;
            }

            // formatResult is called again here on the returned value, and its markup is stripped
            // so the log holds plain text.
            string msg = formatResult(data).RemoveMarkup();
            Serilog.Log.Information(jmrgw.qfnoc(description) + global::af.av(15301), msg);

            return data;
        }
    }
}
