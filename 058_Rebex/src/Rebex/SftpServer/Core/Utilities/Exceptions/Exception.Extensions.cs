using System;
using Rebex.SftpServer.Core.Logging;
using Serilog;
using Serilog.Core;

namespace Rebex.SftpServer.Core.Utilities.Exceptions;

/// <summary>
///     Extensions to <see cref="Exception" />.
/// </summary>
public static class ExceptionExtensions
{
    /// <summary>
    ///     Marks this exception as already logged, so that it is only reported.
    /// </summary>
    /// <typeparam name="T">The type of exception.</typeparam>
    public static T ReportGlobally<T>(this T exceptionInstance) where T : Exception
    {
        return exceptionInstance.SetExceptionFlag(static exMeta =>
        {
            // Only LogIgnore is added here; a ReportIgnore flag set earlier is kept, because flags
            // are only ever ORed in and never cleared.
            exMeta.Flag |= LogExceptionOptions.LogIgnore;
        });
    }

    /// <summary>
    ///     Marks an exception so that it is neither logged nor reported.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to mark.</param>
    public static T IgnoreExceptionReport<T>(this T exceptionInstance) where T : Exception
    {
        return exceptionInstance.SetExceptionFlag(static exMeta =>
        {
            // Both flags are set together, so later handling skips logging as well as reporting.
            exMeta.Flag |= LogExceptionOptions.LogIgnore | LogExceptionOptions.ReportIgnore;
        });
    }

    /// <summary>
    ///     Logs an exception as an error, including its stack trace, and marks it as logged.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to report.</param>
    public static Exception ReportAndLog(this Exception exceptionInstance)
    {
        // pre-empts deep logging
        Log.Error(exceptionInstance, "{Message:l}", exceptionInstance.Message);
        // The exception is already written to the log above, so it is flagged LogIgnore to avoid a
        // second entry.
        return ReportGlobally(exceptionInstance);
    }

    /// <summary>
    ///     Logs an error with the given message template and attaches it to the exception.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to report.</param>
    /// <param name="serilogTemplateMessage">
    ///     The message template that will be used to create the <see cref="LogMessage" />.
    /// </param>
    /// <param name="templateArgs">The arguments to the Serilog message template.</param>
    [MessageTemplateFormatMethod("serilogTemplateMessage")]
    public static T ReportAndError<T>(
        this T exceptionInstance,
        string serilogTemplateMessage,
        params object[] templateArgs
    ) where T : Exception
    {
        // The message is logged right away with Serilog structured arguments, and the same
        // template and arguments are kept so the console can render them later.
        Log.Error(serilogTemplateMessage, templateArgs);
        // A later call that attaches a message replaces this LogMessage, while the flags from both
        // calls stay.
        return exceptionInstance.SetLogMessage(
            new LogMessage(LogMessageLevel.Template, serilogTemplateMessage, templateArgs),
            LogExceptionOptions.LogIgnore);
    }

    /// <summary>
    ///     Logs the exception's message as an error and attaches it to the exception.
    ///     Used to output to the CLI.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to report.</param>
    public static T ReportAndError<T>(this T exceptionInstance) where T : Exception
    {
        // The message is logged through a literal template so that braces in it are not taken as
        // template holes.
        Log.Error("{Message:l}", exceptionInstance.Message);
        return exceptionInstance.SetLogMessage(
            new LogMessage(LogMessageLevel.PlainText, exceptionInstance.Message, null),
            LogExceptionOptions.LogIgnore);
    }

    /// <summary>
    ///     Marks an exception so that it is not reported.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to mark.</param>
    public static T SuppressReport<T>(this T exceptionInstance) where T : Exception
    {
        return exceptionInstance.SetExceptionFlag(static exMeta =>
        {
            // Logging behaviour is left unchanged; only reporting is suppressed.
            exMeta.Flag |= LogExceptionOptions.ReportIgnore;
        });
    }

    /// <summary>
    ///     Attaches a user-facing Spectre.Console markup message to the exception.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to report.</param>
    /// <param name="markupMessage">The markup message that will be shown to the user.</param>
    public static T SetFriendlyMessage<T>(this T exceptionInstance, string markupMessage) where T : Exception
        => exceptionInstance.SetLogMessage(
            new LogMessage(LogMessageLevel.Markup, markupMessage, null),
            LogExceptionOptions.UserFriendly);

    /// <summary>
    ///     Attaches a failure code to the exception.
    /// </summary>
    /// <param name="exceptionInstance">The exception instance to report.</param>
    /// <param name="userFailureCode">The failure code associated with this error (ie. ERROR XXXX).</param>
    public static T SetFailureCode<T>(this T exceptionInstance, FailureCode userFailureCode) where T : Exception
    {
        // A later call overwrites the failure code; flags and the message are untouched.
        return exceptionInstance.SetExceptionFlag(exMeta => exMeta.UserFailureCode = userFailureCode);
    }

    /// <summary>
    ///     Sets exception metadata.
    /// </summary>
    /// <param name="exceptionInstance">The exception to modify.</param>
    /// <param name="exMetaInit">The exception metadata setter/initializer.</param>
    private static T SetExceptionFlag<T>(
        this T exceptionInstance,
        Action<ExceptionMetadata> exMetaInit
    ) where T : Exception
    {
        // Metadata is looked up per exception instance and created on first use, so repeated calls
        // on the same instance add to one shared record.
        var meta = PropertyBag.GetOrCreateValue(exceptionInstance, false);
        exMetaInit(meta);
        return exceptionInstance;
    }

    /// <summary>
    ///     Sets the message to log for the current exception and adds the given flag.
    /// </summary>
    private static T SetLogMessage<T>(
        this T exceptionInstance,
        LogMessage logMessage,
        LogExceptionOptions flag
    ) where T : Exception
    {
        return exceptionInstance.SetExceptionFlag(exMeta =>
        {
            exMeta.Flag |= flag;
            exMeta.LogMessage = logMessage;
        });
    }
}
