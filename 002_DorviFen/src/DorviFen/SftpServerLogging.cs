/*
 * Subscribes to connection and command events of a console server and writes one Information entry
 * per event through a logger with a fixed context. ConsolelogAttach attaches five handlers and
 * returns a disposable that detaches exactly those handlers, so disposing it stops the logging.
 * Every handler goes through LogConnection or straight into LogSession, which passes the session
 * id, user name, remote address, an event label and any extra values to a single message template.
 */
namespace DorviFen;

using Nito.Disposables;
using Serilog;
using System;
using System.Net;

/// <summary>Logging to Application Serilog instance</summary>
public class SftpServerLogging
{
    public const string LoggingProperty = "#####";

    readonly ILogger _log;

    public SftpServerLogging()
    {
        _log = Serilog.Log.ForContext(global::m.ae(26899), null, false);  // fix the context so all statements done though this instance are with the same context
    }

    /// <summary>Start monitoring console events 
    /// </summary>
    /// <param name="consoleServer"></param>
    /// <returns></returns>
    public IDisposable ConsolelogAttach(DeferredConsoleServer consoleServer)
    {
        ArgumentNullException.ThrowIfNull(consoleServer);

        var consoleallevents = consoleServer;
        // Two events are subscribed through the IConsoleServerEvents reference, and the same
        // reference is used for unsubscribing so the matching handlers are removed.
        IConsoleServerEvents serverEvents = consoleallevents;

        consoleallevents.ConnectionCaptionChanged += OnConnectionCaptionChanged;
        consoleallevents.ConnectionEstablished += OnConnectionEstablished;
        consoleallevents.ConnectionClosed += OnConnectionClosed;
        serverEvents.ConnectionRequestAccepted += OnConnectionRequestAccepted;
        serverEvents.CommandCreated += OnCommandCreated;

        // Each call attaches a fresh set of handlers; calling it twice logs every event twice
        // until both disposables are disposed.
        return new Disposable(() =>
        {
            consoleallevents.ConnectionCaptionChanged -= OnConnectionCaptionChanged;
            consoleallevents.ConnectionEstablished -= OnConnectionEstablished;
            consoleallevents.ConnectionClosed -= OnConnectionClosed;
            serverEvents.ConnectionRequestAccepted -= OnConnectionRequestAccepted;
            serverEvents.CommandCreated -= OnCommandCreated;
        });
    }

    private void OnCommandCreated(object? sender, ConsoleServerCommandCreatedEventArgs e)
    {
        LogConnection(e.ConnectionInfo, "OnCommandCreated");
    }

    void OnConnectionRequestAccepted(object? sender, ConsoleServerConnectionRequestAcceptedEventArgs e)
    {
        ConnectionRequestEventArgs request = e;
        // The request's own user name and remote address are used, since no IConnectionInfo is
        // passed on this path.
        LogSession(request.Connection.SessionId, request.UserName, request.RemoteAddress, "OnConnectionRequestAccepted-{RemoteEndPoint}");
    }

    void OnConnectionClosed(object? sender, ConsoleServerConnectionClosedEventArgs e)
    {
        // The close reason and the duration as a string are passed as the extra values.
        LogConnection(e.ConnectionInfo, "OnConnectionClosed", e.Reason, e.Duration.ToString());
    }

    void OnConnectionEstablished(object? sender, ConsoleServerConnectionEventArgs e)
    {
        LogConnection(e.ConnectionInfo, "OnConnectionEstablished", e.Caption, e.RemoteEndPoint);
    }

    void OnConnectionCaptionChanged(object? sender, ConsoleServerConnectionEventArgs e)
    {
        LogConnection(e.ConnectionInfo, "OnConnectionCaptionChanged", e.Caption, e.RemoteEndPoint);
    }

    private void LogConnection(IConnectionInfo connectionInfo, string message, params object?[] pars)
    {
        LogSession(connectionInfo.SessionId, connectionInfo.UserName, connectionInfo.RemoteAddress, message, pars);
    }

    void LogSession(int sessionId, string userName, IPAddress remoteAddress, string message, params object?[] pars)
    {
        // An explicit object array is used as the parameter array, so the template receives five
        // values, the last being the nested array of extras.
        _log.Information(global::m.ae(26817), new object?[] { sessionId, userName, remoteAddress, message, pars });
    }
}
