/*
 * Creates Windows named pipe servers guarded by a security descriptor, returned either as a raw
 * SafePipeHandle or wrapped in a NamedPipeServerStream. CreateServer calls CreateHandle, which
 * substitutes current-user full access and duplex mode when options are null, then CreateNamedPipe
 * serializes the descriptor to bytes and pins them for the native call. The stream's direction is
 * derived from the low two bits of the open mode.
 */
#pragma warning disable CA1416 // Platform compatibility
using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
#nullable enable
namespace cnfbi;

/// <summary>
///   Library of methods usable for named pipe management.
/// </summary>
internal static class NamedPipeFactory
{
    /// <summary>
    /// Built once from the identity running the process; the "P" flag marks the DACL protected, so
    /// inherited entries do not apply.
    /// </summary>
    private static readonly RawSecurityDescriptor CurrentUserFullAccess =
        new RawSecurityDescriptor($"D:P(A;;FA;;;{WindowsIdentity.GetCurrent().User})");

    private const guvmn.tsszo DefaultOpenMode = guvmn.tsszo.PipeAccessDuplex;

    /// <summary>
    ///   Creates and opens a named pipe server stream object.
    /// </summary>
    /// <param name="pipeName">Pipe name to create.</param>
    /// <param name="options">Optional pipe options.</param>
    /// <returns>Pipe server stream.</returns>
    public static NamedPipeServerStream CreateServer(string pipeName,
        NamedPipeOptions? options = null)
    {
        var handle = CreateHandle(pipeName, options);
        try
        {
            // Null options fall back to the same duplex default that CreateHandle used, so the
            // stream direction matches the created handle.
            var openMode = options?.OpenMode ?? DefaultOpenMode;
            var direction = ToPipeDirection(openMode);

            return new NamedPipeServerStream(direction, isAsync: false,
                isConnected: false, handle);
        }
        catch
        {
            // Ugliness in NamedPipeServerStream ctor.
            handle.Close();
            throw;
        }
    }

    /// <summary>
    ///   Creates a named pipe handle with the given security options.
    /// </summary>
    /// <param name="pipeName">Pipe name to create.</param>
    /// <param name="options">Optional pipe options.</param>
    public static SafePipeHandle CreateHandle(string pipeName,
        NamedPipeOptions? options = null)
    {
        options ??= new(CurrentUserFullAccess, DefaultOpenMode);

        // Null options were already replaced with defaults above, so this only fails when a caller
        // passes options whose descriptor is null.
        if (options.SecurityDescriptor is null)
            throw new ArgumentNullException(nameof(options.SecurityDescriptor));

        if (pipeName is null)
            throw new ArgumentNullException(nameof(pipeName));

        var handle = CreateNamedPipe(pipeName, options);

        return new(handle, ownsHandle: true);
    }

    private static nint CreateNamedPipe(string pipeName, NamedPipeOptions options)
    {
        var descriptorHandle = PinSecurityDescriptor(options.SecurityDescriptor);
        try
        {
            guvmn.xdkfj attributes = new()
            {
                yvevj = Marshal.SizeOf<guvmn.xdkfj>(),
                bagdo = 0,
                chgox = descriptorHandle.AddrOfPinnedObject(),
            };

            // With one allowed instance, creating another server under the same name fails while
            // this one exists.
            const uint maxInstances = 1;

            return eqelh.tdjcm(guvmn.xwufu.CreateNamedPipe(
                @"\\.\pipe\" + pipeName,
                options.OpenMode,
                options.PipeMode, maxInstances, (uint)options.OutBufferSize, (uint)options.InBufferSize,
                0, ref attributes));
        }
        finally
        {
            // Runs whether or not the native call throws, so the pinned buffer is never leaked.
            descriptorHandle.Free();
        }
    }

    /// <summary>
    /// Keeps the two low bits of the open mode and reads them as a PipeDirection, whose In, Out and
    /// InOut values are 1, 2 and 3.
    /// </summary>
    private static PipeDirection ToPipeDirection(this guvmn.tsszo openMode)
        => (PipeDirection)((int)openMode & 0b11);

    private static GCHandle PinSecurityDescriptor(RawSecurityDescriptor securityDescriptor)
    {
        byte[] binaryForm = new byte[securityDescriptor.BinaryLength];
        securityDescriptor.GetBinaryForm(binaryForm, 0);
        // Pinning keeps the byte array at a fixed address for native code; the caller owns the
        // handle and must call Free.
        return GCHandle.Alloc((object)binaryForm, GCHandleType.Pinned);
    }
}
