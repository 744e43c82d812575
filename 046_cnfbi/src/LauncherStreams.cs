using System;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;
using Serilog;
#nullable enable
namespace cnfbi;

/// <summary>
///   Container for all child stream descriptors.
/// </summary>
internal class LauncherStreams : IDisposable
{
    private int disposed;

    /// <summary>
    ///   Completes the instance setup.
    /// </summary>
    /// <param name="userSid">The SID of the user being impersonated.</param>
    public LauncherStreams(SecurityIdentifier userSid)
    {
        if (userSid is null)
            throw new ArgumentNullException(nameof(userSid));

        // One GUID per instance keeps the three pipe names unique across concurrent sessions.
        var id = Guid.NewGuid();

        try
        {
            // Create manage channel streams.
            var pipe = CreatePipe("manage", guvmn.tsszo.PipeAccessDuplex, 4 * 1024);
            ManagePipeName = pipe.Name;
            ManageStream = pipe.Server;

            // Create STDIN streams.
            pipe = CreatePipe("stdin", guvmn.tsszo.PipeAccessOutbound);
            StdinPipeName = pipe.Name;
            StdinStream = pipe.Server;

            // Create STDOUT streams.
            pipe = CreatePipe("stdout", guvmn.tsszo.PipeAccessInbound);
            StdoutPipeName = pipe.Name;
            StdoutStream = pipe.Server;

            // Create STDERR streams.
            njgwp.zifmh(out var parentHandle, out var childHandle, 0x00080000);
            ChildErrorHandle = childHandle;
            ErrorStream = new AnonymousPipeClientStream(PipeDirection.In, parentHandle);
        }
        catch
        {
            // Dispose tolerates properties that are still null when creation failed partway.
            Dispose();
            throw;
        }

        (string Name, NamedPipeServerStream Server) CreatePipe(
            string name, guvmn.tsszo openMode, int? bufferSize = null)
        {
            var pipeName = GetPipeName(name, id);

            // Grants the referenced SID full access.
            var securityDescriptor = $"D:(A;;FA;;;{userSid})";

            // 0x80000 is 524288 bytes (512 KiB), matching the NamedPipeOptions defaults.
            var pipeBufferSize = bufferSize ?? 0x80000;

            var options = new NamedPipeOptions(new RawSecurityDescriptor(securityDescriptor), openMode)
            {
                InBufferSize = pipeBufferSize,
                OutBufferSize = pipeBufferSize,
            };

            return (pipeName, NamedPipeFactory.CreateServer(pipeName, options));
        }
    }

    /// <summary>
    ///   Gets child's end of the STDERR pipe.
    /// </summary>
    public SafePipeHandle ChildErrorHandle { get; }

    /// <summary>
    ///   Gets the parent end of the STDERR pipe.
    /// </summary>
    public AnonymousPipeClientStream ErrorStream { get; }

    /// <summary>
    ///   Gets management channel pipe parent ("server") end.
    /// </summary>
    public NamedPipeServerStream ManageStream { get; }

    /// <summary>
    ///   Gets management channel pipe name.
    /// </summary>
    public string ManagePipeName { get; }

    /// <summary>
    ///   Gets the STDIN pipe parent ("server") end.
    /// </summary>
    public NamedPipeServerStream StdinStream { get; }

    /// <summary>
    ///   Gets STDIN pipe name.
    /// </summary>
    public string StdinPipeName { get; }

    /// <summary>
    ///   Gets the STDOUT pipe parent ("server") end.
    /// </summary>
    public NamedPipeServerStream StdoutStream { get; }

    /// <summary>
    ///   Gets STDOUT pipe name.
    /// </summary>
    public string StdoutPipeName { get; }

    /// <summary>
    ///   Closes local/parent copies of pipe handles and
    ///   disposes AnonymousPipeClientStream for error stream,
    ///   which also closes its local copy of the pipe handle.
    /// </summary>
    public void Dispose()
    {
        if (Interlocked.Exchange(ref disposed, 1) != 0)
            return;

        StdoutStream?.Dispose();
        StdinStream?.Dispose();
        ManageStream?.Dispose();

        // Close the parent end of the STDERR pipe.
        ErrorStream?.Dispose();

        // Close child-side handles.
        ChildErrorHandle?.Dispose();
    }

    /// <summary>
    ///   Returns a task completing when all server-side streams are
    ///   connected to their counterparts.
    /// </summary>
    public Task WaitForConnectionsAsync()
    {
        // Completes only after all three pipes are connected; a single timeout faults the whole
        // wait.
        return Task.WhenAll(new Task[]
        {
            // Wait for the child to connect.
            WaitConnectedAsync(ManageStream),
            WaitConnectedAsync(StdinStream),
            WaitConnectedAsync(StdoutStream),
        });
    }

    private static string GetPipeName(string name, Guid id)
        => $"dorvifen-{id}-{name}";

    internal static async Task WaitConnectedAsync(
        NamedPipeServerStream stream,
        [CallerArgumentExpression("stream")] string? streamName = null)
    {
        try
        {
            // Each pipe gets its own 10-second limit, and all three waits run at the same time.
            await bykne.vohsi(stream.WaitForConnectionAsync, TimeSpan.FromSeconds(10));
        }
        catch (TimeoutException)
        {
            Log.Error(
                "Timed out while waiting for {StreamName} to be connected.",
                streamName);
            throw;
        }
    }
}
