/*
 * Keeps a lock-guarded cache of ExceptionDetails for live exceptions, and turns a handled
 * exception into a log entry, a console message and a severity. Extension helpers call
 * GetExceptionDetails while an exception propagates, to find or create its details and set flags
 * or a message. HandleException later fetches them with forRemoval so the entry leaves the cache.
 * It logs unless the Logged flag is set, shows the message unless it is hidden, and returns the
 * severity. When no message was attached, SelectExceptionMessage picks the text by exception type.
 */
using FluentValidation;
using Serilog;
using Spectre.Console;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading;
using YamlDotNet.Core;

namespace Rebex.SftpServer.Tool;
using ILogger = Serilog.ILogger;

public static class ExceptionManager
{
    /// <summary>
    /// NoRecursion works because CleanupExceptions runs inside an already held write lock and takes
    /// no lock of its own.
    /// </summary>
    private static readonly ReaderWriterLockSlim Lock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

    /// <summary>
    /// Entries are matched by reference to their exception, and dead entries are pruned on every
    /// lookup and add.
    /// </summary>
    private static readonly List<ExceptionDetails> _details = new();

    /// <summary>
    /// The caller must hold the write lock; iterating backwards keeps RemoveAt from shifting
    /// entries not yet visited.
    /// </summary>
    static void CleanupExceptions()
    {
        for (int i = _details.Count - 1; i >= 0; i--)
        {
            if (!_details[i].Exists)
                _details.RemoveAt(i);
        }
    }

    /// <summary>
    /// Tries to return <see cref="ExceptionDetails"/> from cache.
    /// </summary>
    /// <param name="forRemoval">If set to <see langword="true"/>, found <see cref="ExceptionDetails"/> will be also removed from the cache.</param>
    /// <param name="details"></param>
    /// <returns><see langword="true"/> if the specified <paramref name="exception"/> has found in cache.</returns>
    public static bool TryGetExceptionDetails(Exception exception, bool forRemoval, [MaybeNullWhen(false)] out ExceptionDetails details)
    {
        details = null;

        // For an AggregateException this is its first inner exception, so details attached to that
        // inner exception also match the wrapper.
        var innerException = (exception as AggregateException)?.InnerException;

        // A write lock is taken even for a lookup because dead entries are removed during the
        // scan.
        Lock.EnterWriteLock();

        // The scan does not stop at a match. Because it runs backwards, the lowest-index match is
        // assigned last and wins, and with forRemoval every match is removed.
        for (var i = _details.Count - 1; i >= 0; i--)
        {
            var d = _details[i];
            if (!d.TryGetException(out var ex))
            {
                _details.RemoveAt(i);
                continue;
            }
            if (ReferenceEquals(ex, exception) || innerException != null && ReferenceEquals(ex, innerException))
            {
                details = d;
                if (forRemoval)
                    _details.RemoveAt(i);
            }
        }

        Lock.ExitWriteLock();

        return details != null;
    }

    private static void AddExceptionDetails(ExceptionDetails ed)
    {
        if (ed == null)
            throw new ArgumentNullException(nameof(ed));

        Lock.EnterWriteLock();
        CleanupExceptions();
        _details.Add(ed);
        Lock.ExitWriteLock();
    }

    /// <summary>
    /// Returns <see cref="ExceptionDetails"/> for the specified <paramref name="e"/>.
    ///</summary>
    /// <param name="e">The exception.</param>
    /// <param name="forRemoval">If <see langword="true"/>, the exception details will not be added to the cache. Set <paramref name="forRemoval"/> to <see langword="true"/> for handled exceptions.</param>
    /// <returns>The <see cref="ExceptionDetails"/> attached to the specified <paramref name="e"/>.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static ExceptionDetails GetExceptionDetails(Exception e, bool forRemoval = false)
    {
        if (e == null)
            throw new ArgumentNullException(nameof(e));

        // With forRemoval, fresh details are not cached; they carry default flags, so the
        // exception is both logged and shown once.
        if (!TryGetExceptionDetails(e, forRemoval, out ExceptionDetails? ed))
        {
            ed = new ExceptionDetails(e);
            if (!forRemoval)
            {
                AddExceptionDetails(ed);
            }
        }

        return ed;
    }

    public static ErrorSeverity HandleException(Exception e)
    {
        // Passing true removes the cached entry, so handling the same exception again starts from
        // fresh details.
        return ProcessExceptionDetails(GetExceptionDetails(e, true));
    }

    static void WriteMessage(ILogger logger, ExceptionDetails details)
    {
        var e = details.GetException();

        if (details.Event != null)
        {
            details.Event.LogMessage(logger);
        }
        else // Show default exception message if no event was added.
        {
            (var ex, var message) = SelectExceptionMessage(e);

            // The text is stripped of markup and escaped as a template, since the log is plain and
            // the text may contain braces.
            logger.Error(ex, MarkupUtils.EscapeTemplate(Markup.Remove(message)));
        }
    }

    public static ErrorSeverity ProcessExceptionDetails(ExceptionDetails details)
    {
        if (!details.Flags.HasFlag(ActionableExceptionFlags.Logged))
        {
            WriteMessage(Log.Logger, details);
        }

        // Silent always hides the message, and Quiet hides it only outside verbose mode; for
        // example, Logged|Quiet writes no log and shows the message only when verbose.
        bool hidden = details.Flags.HasFlag(ActionableExceptionFlags.Silent) || !MarkupUtils.IsVerbose && details.Flags.HasFlag(ActionableExceptionFlags.Quiet);

        if (!hidden)
        {
            ShowMessage(details);
        }

        return details.Severity.GetValueOrDefault(ErrorSeverity.Error);
    }

    static (Exception?, string) SelectExceptionMessage(Exception p0)
    {
        var e = p0;

        // A YAML error that wraps a FluentValidation error reports its position and the validation
        // text, and returns no exception, so no stack trace is shown.
        if (e is YamlException daef)
        {
            if (daef.InnerException is FluentValidation.ValidationException ee)
            {
                return (null, $"Configuration error at line [s]{daef.Start.Line}[/], column [s]{daef.Start.Column}[/]: [s]{ee.ToString().EscapeMarkup()}[/]");
            }

            return (null, $"Configuration error: {e.Message.EscapeMarkup()} ({daef.Start} - {daef.End})");
        }

        if (e is Castle.MicroKernel.ComponentActivator.ComponentActivatorException)
        {
            // A Castle activation failure reports the TargetInvocationException two levels down,
            // so its full text follows the generic line; any other shape falls through.
            if (e.InnerException?.InnerException is System.Reflection.TargetInvocationException ex2)
                return (ex2, "An exception happened during initialization of required services");
        }

        if (e is ValidationException ve)
        {
            // An empty Errors collection falls through to the generic fallback.
            if (ve.Errors.Any())
            {
                var sb = new StringBuilder();

                foreach (var error in ve.Errors)
                    sb.AppendLine(error.ToString());

                return (null, sb.ToString().EscapeMarkup());
            }
        }

        // The fallback returns the exception itself, so both the log and the console include its
        // full details.
        return (p0, "Unexpected exception");
    }

    static void ShowMessage(ExceptionDetails details)
    {
        if (details.Event != null)
        {
            details.Event.WriteMessage(AnsiConsole.Console);
        }
        else
        {
            var exception = details.GetException();

            // Show default exception message if no event was added.
            (var ex, var message) = SelectExceptionMessage(exception);

            DisplayMessage(message);

            if (ex is not null)
            {
                // ToString output is escaped because stack traces and messages may contain
                // brackets.
                DisplayMessage(ex.ToString().EscapeMarkup());
            }
        }
    }

    internal static void DisplayMessage(string message)
    {
        // This uses the same red wrapper as ActionableException, so the message must already be
        // valid markup.
        AnsiConsole.MarkupLine($"[red]{message}[/]");
    }
}
