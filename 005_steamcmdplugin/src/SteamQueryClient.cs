/*
 * Implements both sides of a Steam server query exchange over UDP. SteamQueryClient sends info and
 * player requests, handles the challenge round trip, and parses replies through the TryParse
 * methods. It returns null on a timeout or on bad data. SteamQueryServer binds a socket and
 * answers incoming queries from a background receive loop, raising events for each kind of
 * traffic. It answers info requests with Responsedata, which is rewritten by WithNoPlayers to
 * report no players, or with a built-in default object when Responsedata is null.
 */
using ModuleShared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace steamcmdplugin;

public static class SteamQueryClient
{
    /// <summary>
    /// Forwards the text form of the address, so both overloads build the socket the same way.
    /// </summary>
    public static async Task<SteamPlayersResponse?> GetServerPlayers(IPAddress address, int port, int timeoutMs = 5000) => await GetServerPlayers(address.ToString(), port, timeoutMs);
    public static async Task<SteamPlayersResponse?> GetServerPlayers(string address, int port, int timeoutMs = 5000)
    {
        // The socket's address family comes from the address when it parses as an IP; a host name
        // falls back to IPv4.
        using var client = new UdpClient(IPAddress.TryParse(address, out IPAddress? parsedAddress) ? parsedAddress.AddressFamily : AddressFamily.InterNetwork) { ExclusiveAddressUse = false };
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeoutMs);

        // Connecting fixes the remote endpoint, so the sends below need no address and receives
        // only accept datagrams from that server.
        client.Connect(address, port);

        using MemoryStream ms = new();
        using BinaryWriter sw = new(ms, Encoding.UTF8);
        // The four trailing 0xFF bytes read as a challenge of -1, which the responder class below
        // treats as a request for a challenge.
        sw.Write([0xFF, 0xFF, 0xFF, 0xFF, 0x55, 0xFF, 0xFF, 0xFF, 0xFF]);
        sw.Flush();
        await ms.FlushAsync();

        byte[] data = ms.ToArray();

        using CancellationTokenSource cts = new CancellationTokenSource(timeoutMs);
        await client.SendAsync(data, data.Length);

        try
        {
            var result = await client.ReceiveAsync(cts.Token);

            // The first reply is taken as the challenge: byte 4 becomes 0x55 and the whole buffer
            // is sent back, so the challenge bytes are echoed unchanged. For example, a reply of
            // FF FF FF FF xx c1 c2 c3 c4 becomes FF FF FF FF 55 c1 c2 c3 c4.
            result.Buffer[4] = 0x55;
            await client.SendAsync(result.Buffer, result.Buffer.Length);

            UdpReceiveResult next = await client.ReceiveAsync(cts.Token);

            // A second reply that fails to parse, including another challenge, yields null rather
            // than a retry.
            if (SteamPlayersResponse.TryParse(next.Buffer, out SteamPlayersResponse? response))
                return response;
            else
                return null;
        }
        catch
        {
            // A cancellation after timeoutMs and any socket error both end here as null.
            return null;
        }
    }

    /// <summary>
    /// This overload has no timeout parameter, so it always uses the 5000 ms default.
    /// </summary>
    public static async Task<SteamQueryResponse?> GetServerInfo(IPAddress address, int port) => await GetServerInfo(address.ToString(), port);
    public static async Task<SteamQueryResponse?> GetServerInfo(string address, int port, int timeoutMs = 5000)
    {
        using UdpClient client = new UdpClient(IPAddress.TryParse(address, out IPAddress? parsedAddress) ? parsedAddress.AddressFamily : AddressFamily.InterNetwork) { ExclusiveAddressUse = false };
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeoutMs);

        client.Connect(address, port);

        using MemoryStream ms = new();
        using BinaryWriter sw = new(ms, Encoding.UTF8);
        sw.Write([0xFF, 0xFF, 0xFF, 0xFF]);
        // The UTF-8 writer emits the character 'T' as a single byte, followed by the query string
        // written by WriteUTF8NT.
        sw.Write('T');
        sw.WriteUTF8NT("Source Engine Query");
        sw.Flush();
        await ms.FlushAsync();

        byte[] data = ms.ToArray();

        using CancellationTokenSource cts = new CancellationTokenSource(timeoutMs);
        await client.SendAsync(data, data.Length);

        try
        {
            UdpReceiveResult result = await client.ReceiveAsync(cts.Token);

            // A reply of exactly nine bytes with 'A' at offset 4 is a challenge. In that case the
            // same request is rebuilt with the four bytes from offset 5 appended, and one more
            // reply is read. Any other reply goes straight to parsing.
            if (result.Buffer.Length == 9 && result.Buffer[4] == 'A')
            {
                using MemoryStream ms2 = new();
                using BinaryWriter sw2 = new(ms2, Encoding.UTF8);
                sw2.Write([0xFF, 0xFF, 0xFF, 0xFF]);
                sw2.Write('T');
                sw2.WriteUTF8NT("Source Engine Query");
                sw2.Write(result.Buffer, 5, 4);
                sw2.Flush();
                await ms2.FlushAsync();
                byte[] data2 = ms2.ToArray();
                await client.SendAsync(data2, data2.Length);

                result = await client.ReceiveAsync(cts.Token);
            }

            if (SteamQueryResponse.TryParse(result.Buffer, out SteamQueryResponse? response))
                return response;
            else
                return null;
        }
        catch
        {
            return null;
        }
    }
}

public class SteamPlayerInfo
{
    public byte Index { get; set; }
    public string Name { get; set; }
    public long Score { get; set; }
    public float Duration { get; set; }
}

/// <summary>
/// NumberOfPlayers is read from the packet and decides how many entries are read into Players.
/// </summary>
public class SteamPlayersResponse
{
    public static readonly byte[] packetHeader = [0xFF, 0xFF, 0xFF, 0xFF, 0x44];
    public byte NumberOfPlayers { get; set; }
    public List<SteamPlayerInfo> Players { get; set; } = new List<SteamPlayerInfo>();

    public static bool TryParse(byte[] input, out SteamPlayersResponse? result)
    {
        // Input shorter than the five-byte header is rejected before any reading.
        if (input == null || input.Length < packetHeader.Length)
        {
            result = null;
            return false;
        }

        using MemoryStream ms = new(input);
        using BinaryReader br = new(ms, Encoding.UTF8);

        var header = br.ReadBytes(5);

        if (!header.SequenceEqual(packetHeader))
        {
            result = null;
            return false;
        }

        try
        {
            SteamPlayersResponse response = new SteamPlayersResponse()
            {
                NumberOfPlayers = br.ReadByte()
            };

            // Reads exactly NumberOfPlayers records. If the packet ends early, the read throws
            // inside the loop and the catch returns false, so a partial list is never returned.
            for(int index = 0; index < response.NumberOfPlayers; index++)
            {
                response.Players.Add(new SteamPlayerInfo()
                {
                    Index = br.ReadByte(),
                    Name = br.ReadUTF8NT(),
                    Score = br.ReadInt32(),
                    Duration = br.ReadSingle()
                });
            }

            result = response;
            return true;
        }
        catch
        {
            result = null;
            return false;
        }
    }
}

/// <summary>
/// Holds one info reply. It can parse both the 0x49 and the 0x6D header layouts, and it can write
/// itself back out in the 0x49 layout.
/// </summary>
public class SteamQueryResponse
{
    public static readonly byte[] packetHeader = [0xFF, 0xFF, 0xFF, 0xFF, 0x49];
    public static readonly byte[] goldSrcPacketHeader = [0xFF, 0xFF, 0xFF, 0xFF, 0x6D];

    public byte ProtocolVersion { get; set; }
    public string ServerName { get; set; } = string.Empty;
    public string ServerMap { get; set; } = string.Empty;
    public string ServerFolder { get; set; } = string.Empty;
    public string GameName { get; set; } = string.Empty;
    public ushort SteamAppId { get; set; }
    public byte NumberOfPlayers { get; set; }
    public byte MaximuimPlayers { get; set; }
    public byte NumberOfBots { get; set; }
    public SteamServerType ServerType { get; set; }
    /// <summary>
    /// These default to Linux and VAC on. The 0x6D parse path never sets them, so the defaults
    /// reach callers.
    /// </summary>
    public SupportedOS ServerOS { get; set; } = SupportedOS.Linux;
    public bool IsPrivateServer { get; set; }
    public bool IsVACSecured { get; set; } = true;
    public string GameServerVersion { get; set; } = string.Empty;
    public string GameServerTags { get; set; } = string.Empty;
    public ExtraData ExtraDataFlag { get; set; }
    public Int16 GameServerPortNumber { get; set; }
    public Int64 GameServerSteamID { get; set; }
    public Int64 GameServerGameID { get; set; }

    /// <summary>
    /// Both parse paths keep the original reply here so WithNoPlayers can patch it without
    /// re-encoding; it is null on objects built in code.
    /// </summary>
    public byte[]? RawData { get; set; }

    /// <summary>
    /// Prefers the patched raw bytes. When RawData is missing or cannot be walked, it falls back to
    /// GetBytes, which serialises NumberOfPlayers as it stands.
    /// </summary>
    public byte[]? GetSleepBytes() => WithNoPlayers(RawData) ?? GetBytes();

    /// <summary>
    /// Returns a copy of an info reply with the player count set to zero. It returns null when the
    /// four 0xFF prefix, a known type byte or enough data is missing.
    /// </summary>
    public static byte[]? WithNoPlayers(byte[]? raw)
    {
        if (raw == null || raw.Length < 6 || raw[0] != 0xFF || raw[1] != 0xFF || raw[2] != 0xFF || raw[3] != 0xFF)
            return null;

        // For each layout, this gives the start offset, how many zero-terminated strings to skip,
        // and how many fixed bytes lie between those strings and the player count. 'I' skips the
        // protocol byte, four strings and the two-byte app ID; 'm' skips five strings.
        var (startPos, skipStrings, extraSkip) = raw[4] switch {
            (byte)'I' => (6, 4, 2),
            (byte)'m' => (5, 5, 0),
            _ => (-1, 0, 0)
        };

        if (startPos < 0)
            return null;

        // Each pass jumps just past the next zero byte. Example for 'I': with "a\0b\0c\0d\0" at
        // offsets 6-13, startPos ends at 14, and adding 2 for the app ID gives 16, the player
        // count. Max players is then at 17 and bots at 18.
        for (int i = 0; i < skipStrings; i++)
        {
            int idx = Array.IndexOf(raw, (byte)0, startPos);
            if (idx < 0) return null;
            startPos = idx + 1;
        }

        startPos += extraSkip;

        // A truncated reply returns null here instead of throwing on the write below.
        if (startPos >= raw.Length) return null;

        // Cloned so the caller's RawData stays unchanged.
        var result = (byte[])raw.Clone();
        result[startPos] = 0;

        // In the 'I' layout, the bot count sits two bytes past the player count, so it is zeroed
        // too when present.
        if (raw[4] == 'I' && startPos + 2 < raw.Length)
            result[startPos + 2] = 0;

        return result;
    }

    /// <summary>
    /// Type and OS are written as the lower-cased first letter of their enum names. A fixed byte
    /// 128 sits where TryParse reads the extra-data flags, followed by the port. ExtraDataFlag, the
    /// IDs and GameServerTags are never written.
    /// </summary>
    public byte[] GetBytes()
    {
        using MemoryStream ms = new();
        using BinaryWriter bw = new(ms, Encoding.UTF8);
        bw.Write(packetHeader);

        bw.Write(ProtocolVersion);
        bw.WriteUTF8NT(ServerName);
        bw.WriteUTF8NT(ServerMap);
        bw.WriteUTF8NT(ServerFolder);
        bw.WriteUTF8NT(GameName);
        bw.Write(SteamAppId);
        bw.Write(NumberOfPlayers);
        bw.Write(MaximuimPlayers);
        bw.Write(NumberOfBots);
        bw.Write((byte)ServerType.ToString().ToLower()[0]);
        bw.Write((byte)ServerOS.ToString().ToLower()[0]);
        bw.Write(IsPrivateServer);
        bw.Write(IsVACSecured);
        bw.WriteUTF8NT(GameServerVersion);
        bw.Write((byte)128);
        bw.Write(GameServerPortNumber);

        return ms.ToArray();
    }

    public static bool TryParse(byte[] input, out SteamQueryResponse? result)
    {
        if (input == null || input.Length < packetHeader.Length)
        {
            result = null;
            return false;
        }

        using MemoryStream ms = new(input);
        using BinaryReader br = new(ms, Encoding.UTF8);

        byte[] headerBytes = br.ReadBytes(5);

        // Replies with the 0x6D header branch off here, with the reader already past the header.
        if (headerBytes.SequenceEqual(goldSrcPacketHeader))
            return TryParseGoldSrc(input, br, out result);

        if (!headerBytes.SequenceEqual(packetHeader))
        {
            result = null;
            return false;
        }

        try
        {
            // The object initializer runs top to bottom, which keeps the reads in packet order.
            // Only type byte 100 means Dedicated and only OS byte 108 means Linux; any other value
            // maps to NonDedicated or Windows.
            SteamQueryResponse response = new SteamQueryResponse()
            {
                ProtocolVersion = br.ReadByte(),
                ServerName = br.ReadUTF8NT(),
                ServerMap = br.ReadUTF8NT(),
                ServerFolder = br.ReadUTF8NT(),
                GameName = br.ReadUTF8NT(),
                SteamAppId = br.ReadUInt16(),
                NumberOfPlayers = br.ReadByte(),
                MaximuimPlayers = br.ReadByte(),
                NumberOfBots = br.ReadByte(),
                ServerType = br.ReadByte() == 100 ? SteamServerType.Dedicated : SteamServerType.NonDedicated,
                ServerOS = br.ReadByte() == 108 ? SupportedOS.Linux : SupportedOS.Windows,
                IsPrivateServer = br.ReadBoolean(),
                IsVACSecured = br.ReadBoolean(),
                GameServerVersion = br.ReadUTF8NT()
            };

            // Only the port is read from the optional section; anything after it stays unread but
            // is still kept in RawData.
            ExtraData extraData = (ExtraData)br.ReadByte();

            if (extraData.HasFlag(ExtraData.PortNumberAvailable))
                response.GameServerPortNumber = br.ReadInt16();

            response.RawData = input;

            result = response;
            return true;
        }
        catch
        {
            result = null;
            return false;
        }
    }

    /// <summary>
    /// In this layout the protocol byte follows the player counts. The app ID, bot count, type, OS
    /// and the remaining fields keep their defaults.
    /// </summary>
    private static bool TryParseGoldSrc(byte[] input, BinaryReader br, out SteamQueryResponse? result)
    {
        try
        {
            br.ReadUTF8NT(); // Address string (e.g. "127.0.0.1:27015")
            result = new SteamQueryResponse
            {
                ServerName = br.ReadUTF8NT(),
                ServerMap = br.ReadUTF8NT(),
                ServerFolder = br.ReadUTF8NT(),
                GameName = br.ReadUTF8NT(),
                NumberOfPlayers = br.ReadByte(),
                MaximuimPlayers = br.ReadByte(),
                ProtocolVersion = br.ReadByte(),
                RawData = input
            };
            return true;
        }
        catch
        {
            result = null;
            return false;
        }
    }
}

/// <summary>
/// UDP responder that answers queries on its own socket. InitAsync may be called again to rebind,
/// Shutdown stops the loop, and Dispose releases everything.
/// </summary>
public sealed class SteamQueryServer : IDisposable
{
	private UdpClient? client;

    private CancellationTokenSource? tokensource;
    private readonly IPAddress binding;
    private readonly int port;

    public SteamQueryServer(IPAddress binding, int Port)
    {
        this.binding = binding;
        port = Port;
    }
    public event EventHandler<EventArgs>? ServerQueryReceived;
    public event EventHandler<EventArgs>? PacketReceived;
    public event EventHandler<EventArgs>? IntentReceived;
    public event EventHandler<byte[]>? GamePacketReceived;

    /// <summary>
    /// Packets without the four 0xFF prefix are reported through GamePacketReceived.
    /// </summary>
    private static bool IsQueryPacket(byte[] p) => p.Length >= 4 && p[0] == 0xFF && p[1] == 0xFF && p[2] == 0xFF && p[3] == 0xFF;

    /// <summary>
    /// challengeResponse hands out the fixed challenge bytes 1,1,1,1. The other three arrays are
    /// constant replies that are never built per request.
    /// </summary>
    private static readonly byte[] challengeResponse = [0xFF, 0xFF, 0xFF, 0xFF, 0x41, 1, 1, 1, 1];
    private static readonly byte[] emptyPlayers = [0xFF, 0xFF, 0xFF, 0xFF, 0x44, 0x00];
    private static readonly byte[] emptyRules = [0xFF, 0xFF, 0xFF, 0xFF, 0x45, 0x00, 0x00];
    private static readonly byte[] pingResponse = [0xFF, 0xFF, 0xFF, 0xFF, 0x6A, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 0];

    /// <summary>
    /// This reply is served to info requests; when it is null, ProcessA2S_INFO builds a default
    /// object.
    /// </summary>
    public SteamQueryResponse? Responsedata { get; set; } 

    public async Task<bool> InitAsync()
    {
        try
        {
			// Closes any previous socket and cancels its loop first, so a repeat call replaces the
			// binding instead of leaving a second loop running.
			Shutdown();

            tokensource?.Dispose();
            tokensource = null;
            client = new(binding.AddressFamily) { ExclusiveAddressUse = false };

            // In dual mode, binding to the IPv6 any-address also accepts IPv4 queries.
            if (binding.Equals(IPAddress.IPv6Any))
                client.Client.DualMode = true;

            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
            client.Client.Bind(new IPEndPoint(binding, port));

			tokensource = new();
			// The loop starts without being awaited and receives this socket and token directly,
			// so a later InitAsync that replaces the fields cannot redirect it.
			_ = WaitForPackets(client, tokensource.Token);
			return true;
		}
        catch
        {
			// A bind failure, such as a port already in use, returns false here.
			return false;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Shutdown()
    {
        // Cancelling before the close means the loop finds its token cancelled when the pending
        // receive fails. The token source is left for InitAsync or Dispose to dispose.
        tokensource?.Cancel();
        client?.Close();
    }

    private async Task WaitForPackets(UdpClient udp, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                UdpReceiveResult result = await udp.ReceiveAsync(token);
                // Respond sits in try/finally so the receive events still fire if replying throws.
                // The exception then reaches the general catch, and receiving resumes.
                try
                {
                    Respond(result);
                }
                finally
                {
                    PacketReceived?.Invoke(this, EventArgs.Empty);
                    if (!IsQueryPacket(result.Buffer))
                        GamePacketReceived?.Invoke(this, result.Buffer);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is the only way out of the loop; every other error is swallowed.
                break;
            }
            catch
            {
            }
        }
    }

    private void Respond(UdpReceiveResult data)
    {
        // Five bytes are the minimum for the prefix plus a command byte, so shorter datagrams get
        // no reply.
        if (data.Buffer.Length < 5)
            return;

        using MemoryStream ms = new(data.Buffer);
        using BinaryReader br = new(ms);

        // The prefix is skipped without checking it. The next byte selects a handler, and unknown
        // commands get no reply.
        br.ReadBytes(4);
        byte command = br.ReadByte();

        switch (command)
        {
            case 0x54:
                ProcessA2S_INFO(data, br);
                break;
            case 0x69:
                ProcessA2S_PING(data);
                break;
            case 0x55:
                ProcessChallenged(data, br, emptyPlayers);
                break;
            case 0x56:
                ProcessChallenged(data, br, emptyRules);
                break;
            default:
                break;
        }
    }

    private void ProcessChallenged(UdpReceiveResult data, BinaryReader reader, byte[] emptyResponse)
    {
        if (data.Buffer.Length < 9)
            return;

        // A challenge of -1 gets challengeResponse. Any other value gets the empty reply as is,
        // without being compared to the challenge that was handed out.
        bool isNegOne = reader.ReadInt32() == -1;

        byte[] response = isNegOne ? challengeResponse : emptyResponse;

        client!.Send(response, response.Length, data.RemoteEndPoint);

        // IntentReceived fires only on the second step, after a client has sent back a challenge.
        if (!isNegOne)
            IntentReceived?.Invoke(this, EventArgs.Empty);
    }

    private void ProcessA2S_PING(UdpReceiveResult data)
    {
        client!.Send(pingResponse, pingResponse.Length, data.RemoteEndPoint);
    }

    private void ProcessA2S_INFO(UdpReceiveResult data, BinaryReader reader)
    {
        // The 25 bytes are the prefix and command (5), the query string (19) and its terminator
        // (1). Trailing challenge bytes are ignored because this responder never challenges info
        // requests.
        if (data.Buffer.Length < 25)
            return;

        string _ = Encoding.UTF8.GetString(reader.ReadBytes(19));
        reader.ReadByte();

        if (_ != "Source Engine Query")
            return;

        // This is "Empty" packet, in case we were unable to retrieve the server data
        SteamQueryResponse response = Responsedata ?? new SteamQueryResponse()
        {
            GameName = "CaldaNix AMP Sleep Mode",
            ServerFolder = "cstrike",
            GameServerGameID = 0,
            GameServerPortNumber = 27016,
            GameServerSteamID = 0,
            IsPrivateServer = false,
            IsVACSecured = true,
            SteamAppId = 240,
            GameServerVersion = "1.0.0.22",
            ProtocolVersion = 2,
            ServerOS = SupportedOS.Windows,
            ServerMap = "ZZzzzz",
            ServerName = "AMP Sleep Mode for Source Games",
            NumberOfPlayers = 0,
            MaximuimPlayers = 5,
            NumberOfBots = 0,
            ServerType = SteamServerType.Dedicated,
            ExtraDataFlag = ExtraData.None,
            GameServerTags = ""
        };

        // GetBytes always returns an array, so GetSleepBytes cannot return null here.
        byte[] sendData = response.GetSleepBytes()!;
        client!.Send(sendData, sendData.Length, data.RemoteEndPoint);

        // Raised only after a matching query has been answered.
        ServerQueryReceived?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        // Cancelling first means the loop's next token check ends it once the socket is disposed.
        tokensource?.Cancel();
        client?.Dispose();
        tokensource?.Dispose();
        tokensource = null;
    }
}
