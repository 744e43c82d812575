/*
 * Holds the Windows access token, account and password from a successful password logon, and owns
 * the token so that disposing this object releases it.
 */
using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Auth;

public class UserImpersonationData : IDisposable
{
    SafeAccessTokenHandle? m_tokenHandle;
    readonly TargetUser m_user;
    readonly string m_password;

    public UserImpersonationData(SafeAccessTokenHandle token, TargetUser user,
        string password)
    {
        m_tokenHandle = token ?? throw new ArgumentNullException(nameof(token));
        m_user = user ?? throw new ArgumentNullException(nameof(user));
        m_password = password ?? throw new ArgumentNullException(nameof(password));
    }

    public SafeAccessTokenHandle TokenHandle
        => m_tokenHandle ?? throw new ObjectDisposedException(nameof(UserImpersonationData));

    public TargetUser User => m_user;
    public string Password => m_password;

    public void Dispose()
    {
        // Interlocked.Exchange makes repeated or concurrent Dispose calls release the token only
        // once; afterwards TokenHandle throws ObjectDisposedException.
        var tokenHandleTemp = Interlocked.Exchange(ref m_tokenHandle, null);
        tokenHandleTemp?.Dispose();
    }
}
