using System;

namespace Rebex.SftpServer.Service;

/// <summary>
/// The outcome of starting, stopping or restarting a service: the status it was left in and, on
/// failure, why.
/// </summary>
public sealed class ServiceActionResult
{
    private ServiceActionResult(bool success, ServiceStatus status, string? error, Exception? exception)
    {
        Success = success;
        Status = status;
        Error = error;
        Exception = exception;
    }

    public bool Success { get; }

    public ServiceStatus Status { get; }

    /// <summary>
    /// Null on success; on failure the given message, or the exception's message.
    /// </summary>
    public string? Error { get; }

    public Exception? Exception { get; }

    public static ServiceActionResult Ok(ServiceStatus status) => new(true, status, null, null);

    public static ServiceActionResult Failed(ServiceStatus status, string error) => new(false, status, error, null);

    public static ServiceActionResult Failed(ServiceStatus status, Exception exception) =>
        new(false, status, exception?.Message, exception);
}
