/*
 * Presents a session's mapped paths as one file system. When it is given an impersonation context,
 * it also tags itself with a runner that executes callbacks under that context's Windows access
 * token. Create builds a VirtualRootAssembler from the session's path mappings and passes it to
 * the private constructor, which mounts it under the name root. Dispose releases the assembler and
 * the impersonation context once.
 */
using System;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace DorviFen;

/// <summary>
/// Use the caller's Windows identity for file system operations.
///
/// Caution: This leads to Impersonation of Windows Identity. 
/// </summary>
public class ImpersonatingFileSystem : SessionAwayDescription, IDisposable
{
    public const string VirtualRootName = "/mount";
    
    private readonly VirtualRootAssembler virtualRoot;
    private readonly ImpersonationContext? impersonation;
    private int disposed;
    private readonly SessionContext context;

    private ImpersonatingFileSystem(
        SessionContext fleetAwayFigure,
        VirtualRootAssembler virtualRoot,
        ImpersonationContext? impersonation)
        : base(fleetAwayFigure.ftpFileSystemVendor, null)
    {
        context = fleetAwayFigure;
        base.Mount(virtualRoot.FileSystem, "root");
        this.virtualRoot = virtualRoot;
        this.impersonation = impersonation;

        // Without an impersonation context the Impersonation tag is never set.
        if (impersonation == null) return;

        ObjectTags.Set(this, "Impersonation", RunAs(impersonation.AccessToken));
    }

    public static
        ImpersonatingFileSystem Create(SessionContext fleetAwayFigure,
            ImpersonationContext? impersonation)
    {
        var part94 = new VirtualRootAssembler(fleetAwayFigure.PathMappings);

        var xxjo = new ImpersonatingFileSystem(fleetAwayFigure, part94,
            impersonation);

        return xxjo;
    }
    
    public ImpersonationContext? Impersonation => impersonation;
    
    public SessionContext Context => context;

    public void Dispose()
    {
        // Interlocked.Exchange lets only the first of repeated or concurrent calls release the
        // resources.
        if (Interlocked.Exchange(ref disposed, 1) != 0) return;

        virtualRoot?.Dispose();
        impersonation?.Dispose();
    }

    /// <summary>
    /// Creates a runner that executes a callback under the given access token.
    /// Use <see cref="WindowsIdentity.RunImpersonated"/>
    /// </summary>
    internal static Func<Func<object?>, object?> RunAs(SafeAccessTokenHandle p0)
    {
        return qw;

        // Each call runs the callback under the token's identity and returns the callback's
        // result.
        object? qw(Func<object?> p1) => WindowsIdentity.RunImpersonated(p0, p1);
    }
}
