// Stand-in for the host's RCON plug-in (namespace RCONPlugin), whose clients 037's GenericApp uses to reach a game
// server's remote console. The host and its plug-ins are not in the repo and can't be had: only what GenericApp calls.
// SourceRconClient speaks Source RCON (TCP) and LogTailClient reads the server's log file as it grows; the other
// network clients (Quake, GoldSrc, BattlEye, web RCON, telnet) are not rebuilt here: their Connect refuses with
// NotSupportedException, so a module set to one of them starts its game without a remote console.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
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

    /// <summary>
    /// Source RCON over TCP: packets of (size, id, type, body, 0, 0), little-endian; the password goes as an AUTH (3)
    /// packet, whose AUTH_RESPONSE (2) carries id -1 when it is refused; commands go as EXECCOMMAND (2) and their
    /// answers come back as RESPONSE_VALUE (0). Connect keeps trying until the server listens (or it is cancelled).
    /// </summary>
    public sealed class SourceRconClient : IRconClient
    {
        private const int Auth = 3, AuthResponse = 2, ExecCommand = 2, ResponseValue = 0;
        private readonly ILogger log;
        private readonly SemaphoreSlim writing = new SemaphoreSlim(1, 1);
        private TcpClient tcp;
        private NetworkStream stream;
        private int nextId;
        private volatile bool authenticated;

        public SourceRconClient(ILogger log)
        {
            this.log = log;
        }

        public bool Connected => authenticated && tcp?.Connected == true;

        public bool StartupCheck => Connected;

        public event EventHandler<EventArgs<IRconPacket>> RConDataReceived;

        public Task Connect(IPAddress host, int port, string password, CancellationToken cancel)
        {
            _ = Task.Run(async () =>
            {
                while (!cancel.IsCancellationRequested && !Connected)
                {
                    try
                    {
                        await Logon(host, port, password, cancel);
                    }
                    catch (Exception ex) when (ex is SocketException or IOException)
                    {
                        Disconnect();
                        try
                        {
                            await Task.Delay(1000, cancel);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                    }
                    catch (Exception ex) when (ex is OperationCanceledException or UnauthorizedAccessException)
                    {
                        log.Warning("RCON: " + ex.Message);
                        Disconnect();
                        return;
                    }
                }
            });
            return Task.CompletedTask;
        }

        private async Task Logon(IPAddress host, int port, string password, CancellationToken cancel)
        {
            tcp = new TcpClient(host.AddressFamily);
            await tcp.ConnectAsync(host, port, cancel);
            stream = tcp.GetStream();
            int id = Interlocked.Increment(ref nextId);
            await Write(id, Auth, password);
            while (true)
            {
                var (replyId, type, _) = await Read(stream, cancel);
                if (type != AuthResponse)
                    continue;
                if (replyId == -1)
                    throw new UnauthorizedAccessException("the server refused the RCON password.");
                break;
            }
            authenticated = true;
            NetworkStream reading = stream;
            _ = Task.Run(async () =>
            {
                try
                {
                    while (true)
                    {
                        var (_, type, body) = await Read(reading, CancellationToken.None);
                        if (type != ResponseValue || body.Length == 0)
                            continue;
                        foreach (string line in body.TrimEnd('\n').Split('\n'))
                            RConDataReceived?.Invoke(this, new EventArgs<IRconPacket>(new RconPacket { Body = line.TrimEnd('\r') }));
                    }
                }
                catch (Exception ex) when (ex is IOException or ObjectDisposedException or SocketException)
                {
                    authenticated = false;
                }
            });
        }

        private async Task Write(int id, int type, string body)
        {
            byte[] text = Encoding.UTF8.GetBytes(body ?? "");
            byte[] packet = new byte[14 + text.Length];
            BitConverter.TryWriteBytes(packet.AsSpan(0), 10 + text.Length);
            BitConverter.TryWriteBytes(packet.AsSpan(4), id);
            BitConverter.TryWriteBytes(packet.AsSpan(8), type);
            text.CopyTo(packet, 12);
            await writing.WaitAsync();
            try
            {
                await stream.WriteAsync(packet);
            }
            finally
            {
                writing.Release();
            }
        }

        private static async Task<(int Id, int Type, string Body)> Read(NetworkStream from, CancellationToken cancel)
        {
            byte[] size = new byte[4];
            await from.ReadExactlyAsync(size, cancel);
            byte[] packet = new byte[BitConverter.ToInt32(size)];
            await from.ReadExactlyAsync(packet, cancel);
            return (BitConverter.ToInt32(packet, 0), BitConverter.ToInt32(packet, 4), Encoding.UTF8.GetString(packet, 8, Math.Max(packet.Length - 10, 0)));
        }

        public Task SendMessage(string message) => Connected ? Write(Interlocked.Increment(ref nextId), ExecCommand, message) : throw new InvalidOperationException("RCON is not connected.");

        public void Disconnect()
        {
            authenticated = false;
            tcp?.Dispose();
            tcp = null;
        }

        public void Dispose() => Disconnect();
    }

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
