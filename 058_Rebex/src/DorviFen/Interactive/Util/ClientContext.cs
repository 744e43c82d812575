/*
 * Holds a logged-on Windows user's access token together with its account SID and password, and
 * releases the token when disposed. After disposal, reading UserToken throws
 * ObjectDisposedException.
 */
using System;
using System.Threading;

namespace DorviFen.Interactive.Util;

public class ClientContext : IDisposable
{
    private Microsoft.Win32.SafeHandles.SafeAccessTokenHandle? _userToken;

    public ClientContext(Microsoft.Win32.SafeHandles.SafeAccessTokenHandle userToken,
        AccountSid sid, string password)
    {
        _userToken = userToken ?? throw new ArgumentNullException(nameof(userToken));
        Sid = sid ?? throw new ArgumentNullException(nameof(sid));
        Password = password ?? throw new ArgumentNullException(nameof(password));
    }

    public Microsoft.Win32.SafeHandles.SafeAccessTokenHandle UserToken
    {
        get => _userToken ?? throw new ObjectDisposedException(nameof(ClientContext));
    }

    public AccountSid Sid
    {
        get;
    }

    public string Password
    {
        get;
    }

    public void Dispose()
    {
        // Interlocked.Exchange clears the field atomically, so repeated or concurrent Dispose
        // calls dispose the token at most once.
        var token = Interlocked.Exchange(ref _userToken, null);
        if (token is not null)
        {
            token.Dispose();
        }
    }
}
