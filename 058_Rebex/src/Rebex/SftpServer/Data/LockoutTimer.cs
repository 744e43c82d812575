/*
 * Records the time until which a username is locked out.
 */
using System;

namespace Rebex.SftpServer.Data;

public class LockoutTimer
{
    public string Username { get; set; }
    public DateTime? LockedUntil { get; set; }

    public LockoutTimer(string username)
    {
        Username = username;
    }

    /// <summary>
    /// A null LockedUntil counts as locked indefinitely; the comparison uses local time.
    /// </summary>
    public bool StillLocked()
    {
        return (LockedUntil ?? DateTime.MaxValue) > DateTime.Now;
    }
}
