/*
 * Holds a Windows access token from a successful logon, together with the parsed account id and
 * the password used. Dispose releases the token once, after which reading Token throws
 * ObjectDisposedException.
 */
using System;
using System.Threading;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Authentication;

public class SshAuthResult : IDisposable
{
    private SafeAccessTokenHandle? token;
    private readonly WindowsUserId id;
    private readonly string password;

    public SshAuthResult(
        SafeAccessTokenHandle token,
        WindowsUserId id,
        string password)
    {
        // None of the three values may be null.
        this.token = token ?? throw new ArgumentNullException(nameof(token));
        this.id = id ?? throw new ArgumentNullException(nameof(id));
        this.password = password ?? throw new ArgumentNullException(nameof(password));
    }

    public SafeAccessTokenHandle Token
    {
        get => token ?? throw new ObjectDisposedException("Access token is null or disposed.");
    }

    public WindowsUserId Id
    {
        get => id;
    }

    public string Password
    {
        get => password;
    }

    public void Dispose()
    {
        // Swapping the field to null first means repeated or concurrent Dispose calls release the
        // handle at most once.
        Interlocked.Exchange(ref token, null)?.Dispose();
    }
}
