/*
 * Defines the common shape of an SSH user authentication step: StartAsync sends the first request,
 * ProcessMessageAsync handles each incoming message, and GetAuthenticatedService exposes the
 * resulting service. DisposeAsyncCore runs at most once, and CheckDisposed flags use after
 * disposal in debug builds.
 */
namespace tvxml;

using System;
using System.Diagnostics;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Base class for SSH user authentication.
/// </summary>
internal abstract class SshAuthenticator : IAsyncDisposable
{
    private int disposeState = NotDisposed;
    private const int NotDisposed = 0;
    private const int Disposed = 1;
    public const string MethodNone = "none";
    public const string MethodKeyboardInteractive = "keyboard-interactive";
    public const string MethodPassword = "password";
    public const string MethodPublicKey = "publickey";
    public const string MethodGssapiWithMic = "gssapi-with-mic";

    public abstract Task<bool> ProcessMessageAsync(cybtr messageType, hkhsh packet);
    public abstract wsieb GetAuthenticatedService();
    public virtual Task StartAsync() => hcrrp.osqqq;
    public virtual string? Description => null;

    public async ValueTask DisposeAsync()
    {
        // prevent double dispose
        if (Interlocked.Increment(ref disposeState) != 1) return;
        
        await DisposeAsyncCore().ConfigureAwait(false);
        GC.SuppressFinalize(this);
    }
    
    protected virtual ValueTask DisposeAsyncCore() => default;
    
    [Conditional("DEBUG")]
    protected void CheckDisposed()
    {
        // Uses >= because repeated DisposeAsync calls keep raising the counter past Disposed.
        if (disposeState >= Disposed) throw new ObjectDisposedException("Authentication");
    }
}
