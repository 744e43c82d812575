using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Core.Logging;

namespace Rebex.SftpServer.Core.Utilities.Exceptions;

/// <summary>
///     Metadata for <see cref="Exception" />s.
/// </summary>
/// <remarks>
///     Effectively a replacement for something akin to 'System.Exception.AdditionalData'.
/// </remarks>
public class ExceptionMetadata
{
    /// <summary>
    ///     Message template that emits only the message.
    /// </summary>
    public const string MessageOnlyTemplate = "{Message:l}";

    /// <summary>
    /// The metadata holds its exception weakly so that it does not keep the exception alive.
    /// </summary>
    private readonly WeakReference<Exception> _exceptionReference;

    /// <summary>
    ///     Instantiates an exception metadata class instance.
    /// </summary>
    /// <param name="exception">The exception to whom this metadata belongs.</param>
    public ExceptionMetadata(Exception exception)
    {
        // Once the exception has been collected, GetException throws and TryGetException returns
        // false.
        _exceptionReference = new WeakReference<Exception>(exception);
    }

    /// <summary>
    ///     The log message associated with this exception.
    /// </summary>
    public LogMessage? LogMessage { get; set; }

    /// <summary>
    ///     Log behavior for this exception.
    /// </summary>
    public LogExceptionOptions Flag { get; set; }

    /// <summary>
    ///     Returns <see langword="true" /> if the exception still exists in memory.
    /// </summary>
    public bool ExceptionExists => _exceptionReference.TryGetTarget(out _);

    /// <summary>
    ///     Exception that this container belongs to.
    /// </summary>
    /// <exception cref="InvalidOperationException">Thrown when the underlying <see cref="Exception" /> no longer exists.</exception>
    public Exception GetException() => this
                                  .TryGetException(out var exception)
            ? exception
            : throw new InvalidOperationException("This exception has already been garbage-collected.");

    /// <summary>
    ///     Given you want diagnostic logs about an exception, this is the failure code.
    /// </summary>
    public FailureCode? UserFailureCode { get; set; }

    /// <summary>
    ///     Returns <see langword="true" /> if the underlying exception still exists in memory and is retrievable.
    /// </summary>
    /// <param name="exception">Exception that this container belongs to.</param>
    public bool TryGetException([NotNullWhen(true)] out Exception? exception)
    {
        // This can turn false between two calls if a collection runs in between, so callers should
        // use the out value rather than checking ExceptionExists first.
        return _exceptionReference.TryGetTarget(out exception);
    }
}
