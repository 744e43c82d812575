using System;

namespace Rebex.SftpServer.AdminWeb.Models;

/// <summary>
///     Single record about inconsistent audit user entry
/// </summary>
/// <param name="username">username</param>
/// <param name="errors">Discovered errors (for example “user-not-found”)</param>
public class AuditUserRecord(string username, params string[] errors)
{
    /// <summary>
    ///     Username (or user ID)
    /// </summary>
    public string Username { get; } = username ?? throw new ArgumentNullException(nameof(username));
    
    /// <summary>
    ///     Discovered errors (for example “user-not-found”)
    /// </summary>
    public string[] Errors { get; } = errors;
}

/// <summary>
///     List of inconsistent audit users
/// </summary>
/// <param name="errors">Inconsistent audit users</param>
public class AuditUsersModel(AuditUserRecord[] errors)
{
    /// <summary>
    ///     Inconsistent audit users
    /// </summary>
    public AuditUserRecord[] Errors { get; } = errors ?? throw new ArgumentNullException(nameof(errors));
}
