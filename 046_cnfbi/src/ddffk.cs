using System;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
#nullable enable
namespace cnfbi;

/// <summary>
///   Launches and manages an SFTP server child process started through
///   the launcher executable.
/// </summary>
public class ddffk : zqeff, smgtg, IDisposable
{
    private readonly wqcmb launcher;
    private readonly fnsim manageChannel;
    private readonly Task manageTask;
    private readonly LauncherStreams childStreams;
    private int disposed;

    /// <summary>
    ///   Handler invoked when the launcher reports the program exit code.
    /// </summary>
    private readonly Action<hkxpr>? exitCodeHandler;

    /// <summary>
    ///   Gets the path to the local executable image of this assembly.
    /// </summary>
    internal static readonly string LauncherPath;

    private readonly Task errorTask;

    /// <summary>
    ///   Initializes static members of the <see cref="ddffk"/> class.
    /// </summary>
    static ddffk()
    {
        var location = Assembly.GetExecutingAssembly().Location;

        // The launcher is this same program image, so a framework-dependent build running from a
        // .dll maps to the apphost .exe beside it; "x.dll" becomes "x.exe" by replacing the last
        // three characters.
        var path = Path.GetExtension(location) switch
        {
            // We are executed from a self-contained exe image.
            ".exe" => location,

            ".dll" => location[..^3] + "exe",

            _ => throw new InvalidOperationException(
                "Unexpected assembly location: " + location),
        };

        LauncherPath = path;
    }

    /// <summary>
    ///   Completes the instance setup.
    /// </summary>
    /// <param name="launcherProcess">The launcher child process.</param>
    /// <param name="manageStream">Management channel stream.</param>
    /// <param name="streams">Standard streams.</param>
    /// <param name="exitHandler">Optional handler of the program exit code.</param>
    private ddffk(wqcmb launcherProcess, fnsim manageStream, LauncherStreams streams, Action<hkxpr>? exitHandler = null)
    {
        launcher = launcherProcess ??
            throw new ArgumentNullException(nameof(launcherProcess));

        manageChannel = manageStream ??
            throw new ArgumentNullException(nameof(manageStream));

        childStreams = streams ??
            throw new ArgumentNullException(nameof(streams));

        exitCodeHandler = exitHandler;
        // Both readers start here, before the instance is returned, so no exit message or error
        // output is missed between connection and first use.
        manageTask = ReadManageChannelAsync();
        errorTask = DrainErrorStreamAsync(streams.ErrorStream);
    }

    /// <summary>
    ///   Gets the program exit code reported by the launcher or <c>null</c>.
    /// </summary>
    public hkxpr? jdoqe { get; private set; }

    /// <summary>
    ///   Gets the STDIN pipe stream.
    /// </summary>
    public PipeStream jmgpe => childStreams.StdinStream;

    /// <summary>
    ///   Gets the STDOUT pipe stream.
    /// </summary>
    public PipeStream fvmwy => childStreams.StdoutStream;

    /// <summary>
    ///   Starts the launcher process and waits until it connects to
    ///   its pipes.
    /// </summary>
    public static async Task<ddffk> eqfvo(laaar plsInfo)
    {
        if (plsInfo is null)
            throw new ArgumentNullException(nameof(plsInfo));

        if (plsInfo.kmpkc is null)
            throw new ArgumentException(
                "Impersonation data must be specified", nameof(plsInfo));

        var user = plsInfo.kmpkc.iiokn;
        if (user is null)
            throw new ArgumentException(
                "Impersonation user must be specified", nameof(plsInfo));

        // Pipes are created before the process starts, because the child receives their names and
        // the error handle on its command line and start info.
        var streams = new LauncherStreams(user.qkdce);

        try
        {
            var launcherProcess = StartLauncher(plsInfo, streams);
            // A launcher that is already gone can never connect, so this fails fast instead of
            // waiting out the connection timeout.
            if (launcherProcess.vwshl)
            {
                streams.Dispose();
                throw new InvalidOperationException(
                    "Launcher process has exited prematurely.");
            }

            try
            {
                // Wait until the child connects to the pipes.
                await streams.WaitForConnectionsAsync().ConfigureAwait(false);
            }
            catch
            {
                // The exit code is logged only when the launcher has exited; a live launcher is
                // stopped. The launcher is then released and the error rethrown.
                if (launcherProcess.vwshl)
                {
                    var exitCode = launcherProcess.edsai ??
                        throw new InvalidOperationException(
                            "Exit code is not set.");

                    Log.Error(
                        "Launcher process has exited prematurely with exit " +
                        "code {ExitCode}",
                        exitCode);
                }
                else
                {
                    launcherProcess.vvvef();
                }

                launcherProcess.buuuk();
                throw;
            }

            var instance = new ddffk(
                launcherProcess,
                new fnsim(streams.ManageStream, false),
                streams, plsInfo.fgmhp);

            return instance;
        }
        catch
        {
            // This also covers the premature-exit throw above, where streams were already
            // disposed; LauncherStreams.Dispose runs only once.
            streams.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Repeats the argument checks because it reads kmpkc and streams directly.
    /// </summary>
    private static wqcmb StartLauncher(laaar plsInfo, LauncherStreams streams)
    {
        if (plsInfo is null)
            throw new ArgumentNullException(nameof(plsInfo));

        if (plsInfo.kmpkc is null)
            throw new ArgumentException(
                "Impersonation data must be specified", nameof(plsInfo));

        if (streams is null)
            throw new ArgumentNullException(nameof(streams));

        var arguments = new otjzy();
        arguments.abpto(new string[]
        {
            LauncherPath,
            "--exec", plsInfo.vqvao,

            // Pass the pipe names to the child.
            "--pipe-manage", streams.ManagePipeName,
            "--pipe-stdin", streams.StdinPipeName,
            "--pipe-stdout", streams.StdoutPipeName,
            "--cols", plsInfo.zbkaw.ToString(CultureInfo.InvariantCulture),
            "--rows", plsInfo.xiwod.ToString(CultureInfo.InvariantCulture),
        });

        // The working directory option is passed only when one is given, so the child uses its own
        // default otherwise.
        if (!string.IsNullOrEmpty(plsInfo.uworx))
            arguments.abpto(new string[] { "--working-directory", plsInfo.uworx });

        var startInfo = new qlxiy(arguments.ToString())
        {
            igcem = plsInfo.kmpkc.iiokn,
            gssdm = plsInfo.kmpkc.elikf,
            dqhaj = plsInfo.kmpkc.hzycu,

            // Pass the STDERR pipe handle so that the child process can
            // return its error output.
            vabub = streams.ChildErrorHandle,
            aanix = plsInfo.oeiyu,
        };

        var launcherProcess = wqcmb.znfta(startInfo, true, (oxntj?)null);
        return launcherProcess;
    }

    /// <summary>
    ///   Stops the launcher process and releases all associated resources.
    /// </summary>
    public void Dispose()
    {
        if (Interlocked.Exchange(ref disposed, 1) != 0)
            return;

        // The launcher is stopped before the pipes are closed so the child does not see broken
        // pipes while still running.
        launcher.vvvef();
        launcher.buuuk();

        // This will wait until the launcher sends us its program exit code.
        manageTask.Wait();

        manageChannel.Dispose();
        childStreams.Dispose();

        errorTask.Wait();
    }

    /// <summary>
    ///   Sends a client request to change the SFTP terminal dimensions.
    /// </summary>
    /// <param name="columns">Console width in columns.</param>
    /// <param name="rows">Console height in rows.</param>
    public void vybhi(
        short columns, short rows)
    {
        // Resize requests go over the manage channel, not stdin, so they never mix with terminal
        // data.
        manageChannel.flout(
            new kzlon(columns, rows));
    }

    /// <summary>
    ///   Waits for the SFTP server child process to exit.
    /// </summary>
    /// <returns>A task triggering with an exit code.</returns>
    public Task<hkxpr> egqrv()
        => launcher.ivyws();

    /// <summary>
    ///   Continuously reads data from the standard error stream until
    ///   it is closed.
    /// </summary>
    private static async Task DrainErrorStreamAsync(PipeStream stream)
    {
        var buffer = new byte[4096];

        // A zero-byte read means the child closed its end of the STDERR pipe, which ends the loop.
        while (stream.CanRead)
        {
            var read = await stream.ReadAsync(buffer).ConfigureAwait(false);
            if (read == 0)
                break;

            // Output is decoded per 4096-byte chunk, so a multi-byte character split across two
            // reads is decoded in two pieces.
            var text = gsodr.hcmnf(new Span<byte>(buffer, 0, read));
            Trace(text);
        }
    }

    /// <summary>
    ///   Continuously reads data from the manage channel until the
    ///   launcher reports the program exit code.
    /// </summary>
    private async Task ReadManageChannelAsync()
    {
        while (true)
        {
            var message = await manageChannel.jdrkm().ConfigureAwait(false);

            // The exit code is the only message the launcher may send; anything else faults the
            // task, which then surfaces from Dispose.
            switch (message)
            {
                case nuoki exitMessage:
                    jdoqe = exitMessage.ujgyp;
                    exitCodeHandler?.Invoke(exitMessage.ujgyp);
                    return;

                default:
                    throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    ///   Passes a log event to the underlying log processor, if any.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    private static void Trace(string? text,
        [CallerMemberName] string? methodName = null)
    {
    }
}
