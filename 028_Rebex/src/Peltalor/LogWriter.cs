// Written from its callers (CommandReader, FtpSession): the session's log, written through the server's log (Server.QD).
using System;
using Rebex.Net.Servers.Core;

namespace Peltalor;

/// <summary>
/// Log levels of the FTP session. The server's log (Rebex.LogLevel) has no Warning level, so a warning
/// is written there as Info.
/// </summary>
internal enum LogLevel
{
    Verbose,
    Debug,
    Info,
    Warning,
    Error,
}

/// <summary>
/// Writes a session's messages to its server's log writer, with the module type and session id.
/// </summary>
internal sealed class LogWriter
{
    readonly Server server;
    readonly Type type;
    readonly int sessionId;

    public LogWriter(Server server, Type type, int sessionId)
    {
        this.server = server;
        this.type = type;
        this.sessionId = sessionId;
    }

    static Rebex.LogLevel Map(LogLevel level)
    {
        switch (level)
        {
            case LogLevel.Verbose: return Rebex.LogLevel.Verbose;
            case LogLevel.Debug: return Rebex.LogLevel.Debug;
            case LogLevel.Error: return Rebex.LogLevel.Error;
            default: return Rebex.LogLevel.Info;
        }
    }

    /// <summary>
    /// Whether a message of this level is written.
    /// </summary>
    public bool Is(LogLevel level)
    {
        Rebex.ILogWriter writer = server.LogWriter;
        return writer != null && Map(level) >= writer.Level;
    }

    /// <summary>
    /// Logs a command received or a reply sent ("Command", "Response").
    /// </summary>
    public void WriteCommand(string area, string line)
    {
        server.QD(Rebex.LogLevel.Info, type, sessionId, "{0}: {1}", area, line);
    }

    public void Debug(string message)
    {
        server.QD(Rebex.LogLevel.Debug, type, sessionId, "{0}", message);
    }

    public void Info(string message)
    {
        server.QD(Rebex.LogLevel.Info, type, sessionId, "{0}", message);
    }

    /// <summary>
    /// Logs an error; with details the whole exception (its type and stack), else its message.
    /// </summary>
    public void Write(LogLevel level, string format, Exception error, bool details)
    {
        server.QD(Map(level), type, sessionId, format, details ? error.ToString() : error.Message);
    }
}
