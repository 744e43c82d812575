using System;
using System.Threading.Tasks;

namespace Peltalor.Commands;

/// <summary>
/// Represents single FTP command.
/// </summary>
class CommandHandler
{
    /// <summary>
    /// Gets the command name.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// Gets the action that processes the command.
    /// </summary>
    public Func<FtpSession, string, string?, Task> Action { get; private set; }

    /// <summary>
    /// Gets the the command description (for reply to 'HELP' command).
    /// </summary>
    public string Description { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this command requires user to be authenticated.
    /// </summary>
    public bool RequireAuth { get; private set; }

    /// <summary>
    /// Gets a value indicating whether anonymous user can use this command.
    /// </summary>
    public bool AllowAnonymous { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this command requires TLS connection.
    /// </summary>
    public bool RequireTls { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this command can be used before the
    /// session is closed.
    /// </summary>
    public bool AllowAfterCloseConnection { get; private set; }

    /// <summary>
    /// Defaults describe an ordinary file command: it needs a logged-in, non-anonymous user,
    /// accepts plain connections, and is refused once the connection is being closed.
    /// </summary>
    public CommandHandler(string name, Func<FtpSession, string, string?, Task> action,
        string description, bool requireAuth = true, bool allowAnonymous = false, 
        bool requireTls = false, bool allowAfterCloseConnection = false)
    {
        Name = name;
        Action = action;
        Description = description;
        RequireAuth = requireAuth;
        AllowAnonymous = allowAnonymous;
        RequireTls = requireTls;
        // Every property has a private setter that only this constructor assigns, so a handler's
        // rules cannot change after it is registered.
        AllowAfterCloseConnection = allowAfterCloseConnection;
    }
}
