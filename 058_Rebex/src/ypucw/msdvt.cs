using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;
namespace ypucw;

/// <summary>
/// Represents the impersonated user.
/// </summary>
public class msdvt : IDisposable
{
    /// <summary>
    /// Nullable only so that Dispose can clear it; null here means the instance is disposed.
    /// </summary>
    private SafeAccessTokenHandle? tokenHandle;
    private readonly btthf userInfo;
    private readonly string clientUserName;

    /// <summary>
    /// Allows you to create objects that represent the impersonated user.
    /// </summary>
    /// <param name="accessToken"> User's token with impersonating priviledges. </param>
    /// <param name="knownUser"> Information about this user. </param>
    /// <param name="username"> Username which was given by the client that logged in.  </param>
    public msdvt(SafeAccessTokenHandle accessToken, btthf knownUser, string username)
    {
        // All three arguments are rejected when null, so wdoff only throws after Dispose, and
        // aomtm and ehorh never return null.
        tokenHandle = accessToken ?? throw new ArgumentNullException(nameof(accessToken));
        userInfo = knownUser ?? throw new ArgumentNullException(nameof(knownUser));
        clientUserName = username ?? throw new ArgumentNullException(nameof(username));
    }

    /// <summary>
    /// Gets the access token of this user.
    /// </summary>
    /// <exception cref="ObjectDisposedException">
    /// This method was called after the instance was disposed.
    /// </exception>
    public SafeAccessTokenHandle wdoff => tokenHandle ?? throw new ObjectDisposedException(nameof(wdoff));

    /// <summary>
    /// Gets the user's details.
    /// </summary>
    public btthf aomtm => userInfo;

    /// <summary>
    /// Gets the user's name.
    /// </summary>
    public string ehorh => clientUserName;

    /// <inheritdoc />
    public void Dispose()
    {
        // Swapping the field to null atomically makes a second or concurrent Dispose a no-op, and
        // makes later reads of wdoff throw ObjectDisposedException instead of returning a closed
        // handle.
        var handle = Interlocked.Exchange( ref tokenHandle, null );
        handle?.Dispose();
    }
}
