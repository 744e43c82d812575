using Serilog;
using Serilog.Core;
using System;

namespace Rebex.SftpServer.Tool;

public static class ActionableExceptionsEx
{
    /// <summary>
    /// Marks the exception attached to the specified exception as already logged.
    /// </summary>
    public static T MarkAsLogged<T>(this T exception) where T : Exception
    {
        // The flags are ORed in, so flags already set are never cleared.
        return Update(exception, static details => details.Flags |= ActionableExceptionFlags.Logged);
    }

    /// <summary>
    /// Marks the exception attached to the specified exception as already logged and quiet.
    /// </summary>
    public static T MarkAsLoggedAndQuiet<T>(this T exception) where T : Exception
    {
        return Update(exception, static details => details.Flags |= ActionableExceptionFlags.Logged | ActionableExceptionFlags.Quiet);
    }

    /// <summary>
    /// Marks the exception attached to the specified exception as already logged, quiet and silent.
    /// </summary>
    public static T MarkAsSilent<T>(this T exception) where T : Exception
    {
        return Update(exception, static details => details.Flags |= ActionableExceptionFlags.Logged | ActionableExceptionFlags.Quiet | ActionableExceptionFlags.Silent);
    }

    /// <summary>
    /// Logs the specified exception and marks it as already logged.
    /// </summary>
    public static Exception LogError(this Exception exception)
    {
        // After it is logged here, ProcessExceptionDetails will not log it a second time.
        Serilog.Log.Error(exception, ExceptionDetails.MessageTemplate, exception.Message);

        return MarkAsLogged(exception);
    }

    /// <summary>
    /// Attaches an <see cref="ActionableException"/> with specified parameters to the specified exception.
    /// </summary>
    /// <typeparam name="T">The object type implementing <see cref="Exception"/> interface.</typeparam>
    /// <param name="exception">The exception.</param>
    /// <param name="serilogTemplateMessage">The message template.</param>
    /// <param name="args">The arguments.</param>
    /// <returns>The specified exception.</returns>
    [MessageTemplateFormatMethod(nameof(serilogTemplateMessage))]
    public static T AddAction<T>(this T exception, string serilogTemplateMessage, params object[] args) where T : Exception
    {
        // It is logged now and flagged Logged, so later handling only displays it.
        Serilog.Log.Error(serilogTemplateMessage, args);

        return AttachAction(exception, new ActionableException(ActionableExceptionKind.Message, serilogTemplateMessage, args), ActionableExceptionFlags.Logged);
    }

    /// <summary>
    /// Logs and attaches the exception message to the specified exception.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="exception"></param>
    /// <returns></returns>
    public static T AddVerbatimAction<T>(this T exception) where T : Exception
    {
        // The message goes in as an argument and not as a template, so braces in it are not
        // parsed.
        Serilog.Log.Error(ExceptionDetails.MessageTemplate, exception.Message);

        return AttachAction(exception, new ActionableException(ActionableExceptionKind.VerbatimException, exception.Message), ActionableExceptionFlags.Logged);
    }

    /// <summary>
    /// Marks the exception attached to the specified exception as quiet.
    /// </summary>
    public static T MarkAsQuiet<T>(this T exception) where T : Exception
    {
        return Update(exception, static details => details.Flags |= ActionableExceptionFlags.Quiet);
    }

    /// <summary>
    /// Attaches an custom message to the specified exception.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="exception"></param>
    /// <param name="messageTemplate">A message or a message template.</param>
    /// <returns></returns>
    public static T AddAction<T>(this T exception, string messageTemplate) where T : Exception
    {
        // Not logged here; only the Default flag is added, so the message is logged when the
        // exception is handled.
        return AttachAction(exception, new ActionableException(ActionableExceptionKind.FormattedMessage, messageTemplate), ActionableExceptionFlags.Default);
    }

    /// <summary>
    /// Sets <paramref name="severity"/> for the exception attached to the specified exception.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="exception"></param>
    /// <param name="severity"></param>
    /// <returns></returns>
    public static T SetSeverity<T>(this T exception, ErrorSeverity severity) where T : Exception
    {
        // This caches the details, so the severity is kept until the exception is handled.
        var ed = ExceptionManager.GetExceptionDetails(exception);

        ed.Severity = severity;

        return exception;
    }

    private static T Update<T>(this T exception, Action<ExceptionDetails> update) where T : Exception
    {
        // A false forRemoval means the details are created and cached if they are missing.
        var details = ExceptionManager.GetExceptionDetails(exception, false);
        update(details);
        return exception;
    }

    private static T AttachAction<T>(this T exception, ActionableException action, ActionableExceptionFlags flags) where T : Exception
    {
        return Update(exception, details =>
        {
            // Flags are combined, but a later attach replaces any earlier Event.
            details.Flags |= flags;
            details.Event = action;
        });
    }
}
