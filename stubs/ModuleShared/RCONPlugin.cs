// Stand-in for the host's RCON plug-in (namespace RCONPlugin), whose clients 037's GenericApp uses to reach a game
// server's remote console. The host and its plug-ins are not in the repo and can't be had: only what GenericApp calls.
// LogTailClient reads the server's log file as it grows; the network clients (Source, Quake, GoldSrc, BattlEye, web
// RCON, telnet) are not rebuilt here: their Connect refuses with NotSupportedException, so a module set to one of them
// starts its game without a remote console (the STDIO console is the one that works).
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ModuleShared;

namespace RCONPlugin
{
    /// <summary>A message from the remote console.</summary>
    public interface IRconPacket
    {
        string Body { get; }
    }

    public interface IRconClient : IDisposable
    {
        /// <summary>Connected and logged on.</summary>
        bool Connected { get; }

        /// <summary>The server answers: the console is ready for commands.</summary>
        bool StartupCheck { get; }

        event EventHandler<EventArgs<IRconPacket>> RConDataReceived;

        Task Connect(IPAddress host, int port, string password, CancellationToken cancel);

        Task SendMessage(string message);

        void Disconnect();
    }

    public sealed class RconPacket : IRconPacket
    {
        public string Body { get; set; }
    }

    /// <summary>A client of a network remote console that this stand-in does not hold.</summary>
    public abstract class UnavailableRconClient : IRconClient
    {
        protected UnavailableRconClient(ILogger log)
        {
        }

        public bool Connected => false;

        public bool StartupCheck => false;

        public event EventHandler<EventArgs<IRconPacket>> RConDataReceived
        {
            add { }
            remove { }
        }

        public Task Connect(IPAddress host, int port, string password, CancellationToken cancel) =>
            throw new NotSupportedException(GetType().Name + " is a client of the host's RCON plug-in, which is not in this stand-in.");

        public Task SendMessage(string message) => throw new InvalidOperationException("Not connected.");

        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class SourceRconClient(ILogger log) : UnavailableRconClient(log);

    public sealed class QuakeRconClient(ILogger log) : UnavailableRconClient(log);

    public sealed class GoldSrcRconClient(ILogger log) : UnavailableRconClient(log);

    public sealed class BattlEyeClient(ILogger log) : UnavailableRconClient(log);

    public sealed class WebRconClient(ILogger log) : UnavailableRconClient(log);

    public sealed class TelnetClient(ILogger log) : UnavailableRconClient(log)
    {
        public string LoginFormat { get; set; }
        public string LineEnding { get; set; }
    }

    /// <summary>Reads the lines that the server appends to its log file (from its end at Connect); it sends nothing.</summary>
    public sealed class LogTailClient : IRconClient
    {
        private readonly string path;
        private CancellationTokenSource reading;

        public LogTailClient(string path)
        {
            this.path = path;
        }

        public bool Connected => reading != null;

        public bool StartupCheck => Connected;

        public event EventHandler<EventArgs<IRconPacket>> RConDataReceived;

        public Task Connect(IPAddress host, int port, string password, CancellationToken cancel)
        {
            reading = CancellationTokenSource.CreateLinkedTokenSource(cancel);
            CancellationToken token = reading.Token;
            long position = File.Exists(path) ? new FileInfo(path).Length : 0;
            _ = Task.Run(async () =>
            {
                while (!token.IsCancellationRequested)
                {
                    if (File.Exists(path) && new FileInfo(path).Length > position)
                    {
                        using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                        stream.Position = position;
                        using var reader = new StreamReader(stream);
                        string line;
                        while ((line = reader.ReadLine()) != null)
                            RConDataReceived?.Invoke(this, new EventArgs<IRconPacket>(new RconPacket { Body = line }));
                        position = stream.Position;
                    }
                    try
                    {
                        await Task.Delay(250, token);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            });
            return Task.CompletedTask;
        }

        public Task SendMessage(string message) => throw new NotSupportedException("A log file takes no commands.");

        public void Disconnect()
        {
            reading?.Cancel();
            reading = null;
        }

        public void Dispose() => Disconnect();
    }
}
