using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Serilog;
using Spectre.Console;
using System.Diagnostics.CodeAnalysis;

namespace przdo;

/// <summary>
/// Collection of internal exceptions that have been caught
/// </summary>
public static class CaughtErrors
{
    /// <summary>
    /// Collection of caught internal exceptions.
    /// </summary>
    static readonly List<mpmgv> entries = new();

    /// <summary>
    /// Lock used for manipulating <see cref="entries"/> collection.
    /// </summary>
    static readonly ReaderWriterLockSlim entriesLock = new(LockRecursionPolicy.NoRecursion);

    /// <summary>
    /// Removes all exceptions that have been already displayed or awaited.<br/>
    /// No locking should happen internally for thread-safety.
    /// </summary>
    static void RemoveCompleted()
    {
        // Walks backwards so RemoveAt does not shift indexes that are still to be visited.
        for (int i = entries.Count - 1; i >= 0; i--)
        {
            if (entries[i].codwx)
                entries.RemoveAt(i);
        }
    }

    /// <summary>
    /// Attempts to locate <see cref="mpmgv"/> object inside <see cref="entries"/> collection based upon provided exception object.<br/>
    /// </summary>
    /// <param name="where">Exception that is searched</param>
    /// <param name="isSafeToRemove">If true, found object is removed from internal <see cref="entries"/> collection.</param>
    public static bool TryFind(Exception where, bool isSafeToRemove, [NotNullWhen(true)] out mpmgv? matchingObject)
    {
        matchingObject = null;
        //In case of AggregateException it is more likely we will catch the inner exception
        Exception? exceptionObjectToLookFor = where is AggregateException aggregateException ? aggregateException.InnerException : null;

        // A write lock is taken even for lookup, because entries whose exception is gone are
        // pruned during the scan.
        entriesLock.EnterWriteLock();
        //Iterate in reverse order, so we can easily remove elements from internal collection when done
        for (int i = entries.Count - 1; i >= 0; i--)
        {
            // The scan does not stop at the first match: every remaining entry is still checked,
            // so stale entries are pruned and, when removal is requested, every matching entry is
            // removed; the last one checked, at the lowest index, becomes the result.
            var itemFromAllInternalErrorsCollection = entries[i];
            if (!itemFromAllInternalErrorsCollection.uerhq(out var internalErrorExceptionObject))
            {
                //If the exception object is no longer available remove the entry right away
                entries.RemoveAt(i);
                continue;
            }

            // Reference equality only; an AggregateException also matches an entry registered for
            // its first inner exception.
            if (internalErrorExceptionObject == where || (exceptionObjectToLookFor is not null && internalErrorExceptionObject == exceptionObjectToLookFor))
            {
                var foundObject = itemFromAllInternalErrorsCollection;
                matchingObject = foundObject;
                if (isSafeToRemove)
                    entries.RemoveAt(i);
            }
        }
        // This is not in a finally block, so an exception inside the loop would leave the lock
        // held.
        entriesLock.ExitWriteLock();
        return matchingObject is not null;
    }

    /// <summary>
    /// Removes already completed instances of <see cref="mpmgv"/> and adds the provided one.
    /// </summary>
    static void Add(mpmgv item)
    {
        // Add is private and its only caller passes a freshly created, non-null instance.
        if (item is null) throw new ArgumentNullException();

        entriesLock.EnterWriteLock();
        // Completed entries are trimmed on every insert, which keeps the list from growing with
        // errors that have already been handled.
        RemoveCompleted();
        entries.Add(item);
        entriesLock.ExitWriteLock();
    }

    /// <summary>
    /// Attempts to create new instance of <see cref="mpmgv"/> by attempting lookup first via <see cref="TryFind(Exception, bool, out mpmgv?)"/>
    /// </summary>
    /// <param name="where">Exception that is searched</param>
    /// <param name="isSafeToRemove">If true, found object is removed from internal <see cref="entries"/> collection and a new one is not stored.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public static mpmgv GetOrCreate(Exception where, bool isSafeToRemove = false)
    {
        // Null is rejected before TryFind, whose reference comparison would otherwise never match.
        if (where is null) throw new ArgumentNullException();

        //If not found, create new instance and lock it in
        if (!TryFind(where,isSafeToRemove,out var result))
        {
            result = new mpmgv(where);
            // When the caller consumes the entry at once, storing it would only leave an orphan to
            // be cleaned up later.
            if (!isSafeToRemove)
                Add(result);
        }
        return result;
    }

    /// <summary>
    /// Locates (or creates) the <see cref="mpmgv"/> instance for the exception, removes it from the collection and reports it.
    /// </summary>
    public static kqhmj Report(Exception where)
    {
        // Reporting consumes the registration: a second report of the same exception finds nothing
        // and falls back to a new default instance.
        var result = GetOrCreate(where,isSafeToRemove: true);
        return Handle(result);
    }

    /// <summary>
    /// Logs the error via the provided logger.<br/>
    /// A custom handler set in <see cref="mpmgv.ujong"/> takes over when present.
    /// </summary>
    static void WriteToLog(ILogger logger, mpmgv instance)
    {
        // The exception is fetched before the custom-handler check, but it is used only on the
        // default path.
        var exceptionToLog = instance.hjrrc();
        if (instance.ujong is not null)
        {
            instance.ujong.aehgj(logger);
            return;
        }
        (var exceptionToDisplay, var exceptionMarkup) = Translate(exceptionToLog);
        // The log gets plain text; passing the exception lets Serilog record its stack trace when
        // Translate keeps one.
        logger.Error(exceptionToDisplay, jmrgw.qfnoc(exceptionMarkup.RemoveMarkup()));
    }

    /// <summary>
    /// Writes provided markup to console via <see cref="AnsiConsole.MarkupLine(string)"/> for readability.<br/>
    /// </summary>
    internal static void WriteErrorMarkup(string messageMarkup) => AnsiConsole.MarkupLine("[red underline]Oops![/] ![white]" + messageMarkup + "[/]");

    /// <summary>
    /// Logs provided error via <see cref="Serilog"/> and displays it on console, depending on flags of the instance.<br/>
    /// Returns <see cref="mpmgv.livzv"/> or <see cref="kqhmj.yntac"/> when not set.
    /// </summary>
    public static kqhmj Handle(mpmgv instance)
    {
        ILogger logger = Log.Logger;
        // Logging and console output are decided independently, so one can be suppressed while the
        // other still happens.
        if (!instance.haqgd.HasFlag(fxtmp.kanws))
        {
            var doIt = instance;

            //Log via Serilog
            WriteToLog(logger, doIt);
        }

        //Write to console unless suppressed
        if (!(instance.haqgd.HasFlag(fxtmp.kzlkc) || (!jmrgw.kgasa && instance.haqgd.HasFlag(fxtmp.bdlfq))))
        {
            WriteToConsole(instance);
        }
        // Falls back to kqhmj.yntac when the instance carries no result of its own.
        return instance.livzv ?? kqhmj.yntac;
    }

    /// <summary>
    /// Translates <see cref="Exception"/> into user-friendly representation and returns exception instance + error message for it.<br/>
    /// Component activation failures are resolved to the wrapped <see cref="System.Reflection.TargetInvocationException"/>.<br/>
    ///<br/>
    /// Translated errors are:<br/>
    ///     - <see cref="FluentValidation"/>
    ///     - <see cref="YamlDotNet"/>
    ///     - Castle component activation errors
    /// </summary>
    static (Exception? Exception, string Message) Translate(Exception where)
    {
        switch (where)
        {
            case FluentValidation.ValidationException validationException:
                {
                    // A validation exception with no errors falls through to the generic
                    // internal-error message.
                    if (validationException.Errors.Any())
                    {
                        StringBuilder singleMessage = new();
                        foreach (var errors in validationException.Errors)
                            singleMessage.AppendLine(errors.ToString());
                        return (null, singleMessage.ToString().EscapeMarkup());
                    }

                    break;
                }
            case YamlDotNet.Core.YamlException yamlException:
                switch (yamlException.InnerException)
                {
                    case FluentValidation.ValidationException validationException:
                        // Line and column come from the YAML parser, so a validation failure
                        // during deserialisation points at the offending location in the file.
                        return (null, $"[red]Input YAML configuration file is in wrong format at {yamlException.Start.Line}:{yamlException.Start.Column}. See error below\r\n{validationException.ToString().EscapeMarkup()}[/]");
                    default:
                        return (null, $"[red]{yamlException.Message.EscapeMarkup()}\r\n[yellowgreen]from[/] {yamlException.Start}\r\n[yellowgreen]to[/] {yamlException.End}\r\n[/]");
                }
            case Castle.MicroKernel.ComponentActivator.ComponentActivatorException:
                // Only the TargetInvocationException two levels down is shown; other activation
                // failures are reported as themselves.
                if (where.InnerException?.InnerException is System.Reflection.TargetInvocationException targetInvocationException)
                    return (targetInvocationException, "[red]Internal error occured[/]");
                break;
        }
        return (where, "[red]Internal error occured[/]");
    }

    /// <summary>
    /// Displays the error on console.<br/>
    /// A custom handler set in <see cref="mpmgv.ujong"/> takes over when present.
    /// </summary>
    private static void WriteToConsole(mpmgv instance)
    {
        if (instance.ujong is not null)
        {
            instance.ujong.tpqhv(AnsiConsole.Console);
            return;
        }


        // The loop runs at most once; every path ends in a break.
        while (true)
        {
            var err = instance.hjrrc();
            (var inner, var markup) = Translate(err);

            WriteErrorMarkup(markup);

            // A null exception means the message is already complete, as with validation and YAML
            // errors, so no stack trace is printed.
            if (inner is null)
                break;

            // Full exception text is escaped because stack traces may contain brackets that
            // Spectre would read as markup.
            WriteErrorMarkup(inner.ToString().EscapeMarkup());
            break;
        }
    }
}
