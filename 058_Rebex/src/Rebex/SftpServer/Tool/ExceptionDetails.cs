/*
 * Holds per-exception state, namely flags, an optional severity and an optional attached message,
 * which ExceptionManager keeps in its cache. The exception is held by a weak reference, so the
 * cache does not keep it alive, and Exists turns false once it has been collected, which lets the
 * cache prune the entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Tool;

/// <summary>
/// Details attached to an exception.
/// </summary>
public class ExceptionDetails
{
    /// <summary>
    /// In Serilog, ":l" renders a string value literally, without quotes.
    /// </summary>
    public const string MessageTemplate = "{Message:l}";

    private readonly WeakReference<Exception> _exception;

    public ExceptionDetails(Exception exception)
    {
        _exception = new WeakReference<Exception>(exception);
    }

    public ActionableExceptionFlags Flags { get; set; }

    /// <summary>
    /// Null means no severity was set, and ProcessExceptionDetails then falls back to Error.
    /// </summary>
    public ErrorSeverity? Severity { get; set; }

    public bool Exists => _exception.TryGetTarget(out _);

    public ActionableException? Event { get; set; }

    public bool TryGetException([NotNullWhen(true)] out Exception? exception)
    {
        return _exception.TryGetTarget(out exception);
    }

    public Exception GetException()
    {
        if (!TryGetException(out var exception))
            throw new InvalidOperationException("Exception has been already collected.");

        return exception;
    }
}
