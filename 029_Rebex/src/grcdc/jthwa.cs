/*
 * Connects to an MSYS2 agent over loopback TCP. nnori reads the socket file named by an
 * environment variable, and a regex pulls a port and a dash-separated key from it. It then sends
 * the 16-byte key and reads a 16-byte reply, and sends a 12-byte identity message and reads a
 * 12-byte reply. After that handshake, abfvz and jpicd pass data straight through the socket. All
 * handshake buffers are rented from ArrayPool and returned in a finally block, cleared first, even
 * when a step throws.
 */
using System.Buffers;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System;

namespace grcdc;

/// <summary>
/// MSYS2 agent.
/// </summary>
internal struct jthwa : pvyzf, IDisposable
{
    private const string SocketVariableMissingMessage = "Unable to locate SSH authentication agent. The MSYS2 'SSH_AUTH_SOCK' environment variable must contain a valid value.";
    private const string ShellVariableName = "SHELL";
    private const string SocketFileMissingMessage = "The MSYS2 socket file {0} does not exist.";
    private const string SocketClosedMessage = "The MSYS2 socket was closed.";
    private const string ShellMissingMessage = "Unable to locate MSYS2 shell. The 'SHELL' environment variable is not set.";
    private const string IdEmptyMessage = "Shell 'id' command returns empty response.";
    private const string UidParseMessage = "Unable to parse uid value from 'id' command output.";
    /// <summary>
    /// Compiled once and shared by all instances; nnori reads its two named groups as the port and
    /// the key text.
    /// </summary>
    private static readonly Regex socketFilePattern = new(global::gp.he(95), RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    private Socket? socket;
    public void nnori(eygai context, int timeout)
    {
        // Each starts at rszrx; the finally block hands a buffer back to the pool only when its
        // wboxf is false.
        hguki<byte> identityMessage = hguki<byte>.rszrx;
        hguki<byte> keyMessage = hguki<byte>.rszrx;
        hguki<byte> keyResponse = hguki<byte>.rszrx;
        hguki<byte> identityResponse = hguki<byte>.rszrx;
        try
        {
            Match match = ReadSocketFile();
            // int.Parse throws if the captured text is not an integer or overflows Int32.
            int port = int.Parse(match.Groups[global::gp.he(3598)].Value, System.Globalization.CultureInfo.InvariantCulture);
            keyMessage = CreateKeyMessage(match.Groups[global::gp.he(3609)].Value.Split('-'));
            identityMessage = CreateIdentityMessage();
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.Connect(IPAddress.Loopback, port);
            socket.Send(keyMessage.vypak, keyMessage.ndnai, keyMessage.hgufa, SocketFlags.None);
            // The key reply must arrive in full before the identity message is sent;
            // ReceiveExactly blocks until all 16 bytes are read.
            keyResponse = jcmct.muyoi<byte>(ArrayPool<byte>.Shared.Rent(16), 0, 16);
            ReceiveExactly(keyResponse, socket);
            socket.Send(identityMessage.vypak, identityMessage.ndnai, identityMessage.bclpj, SocketFlags.None);
            identityResponse = jcmct.muyoi<byte>(ArrayPool<byte>.Shared.Rent(12), 0, 12);
            ReceiveExactly(identityResponse, socket);
        }
        finally
        {
            if (!identityMessage.wboxf)
            {
                // Passing true clears each array before it returns to the shared pool, so the key
                // and ids are not left for later renters.
                ArrayPool<byte>.Shared.Return(identityMessage.vypak, true);
            }

            if (!keyMessage.wboxf)
            {
                ArrayPool<byte>.Shared.Return(keyMessage.vypak, true);
            }

            if (!keyResponse.wboxf)
            {
                ArrayPool<byte>.Shared.Return(keyResponse.vypak, true);
            }

            if (!identityResponse.wboxf)
            {
                ArrayPool<byte>.Shared.Return(identityResponse.vypak, true);
            }
        }
    }
    public void vzszk()
    {
        // Safe to call more than once, since the field is nulled and the next call finds nothing
        // to dispose.
        socket?.Dispose();
        socket = null;
    }
    public void Dispose()
    {
        vzszk();
    }
    public int abfvz(hguki<byte> buffer)
    {
        return socket.Send(buffer.vypak, buffer.ndnai, buffer.bclpj, SocketFlags.None);
    }
    public int jpicd(hguki<byte> buffer)
    {
        // Receive may return fewer bytes than asked, and 0 once the peer has closed.
        return socket.Receive(buffer.vypak, buffer.ndnai, buffer.bclpj, SocketFlags.None);
    }
    /// <summary>
    /// Loops until wboxf reports the buffer filled, moving it forward by each received count with
    /// upkax; for example, 16 bytes arriving as 10 and then 6 take two passes. A 0 from Receive
    /// means the peer closed early, so it throws.
    /// </summary>
    private static void ReceiveExactly(hguki<byte> buffer, Socket connection)
    {
        while (!buffer.wboxf)
        {
            int received = connection.Receive(buffer.vypak, buffer.ndnai, buffer.bclpj, SocketFlags.None);
            if (received == 0)
            {
                throw new vkoxz(global::gp.he(3620));
            }

            buffer = buffer.upkax(received);
        }
    }

    /// <summary>
    /// With no shell variable set, returns the fixed 0x6f while fnyrg.ajhwu is true, and throws
    /// otherwise. With a shell, runs it hidden with a fixed argument and parses its captured
    /// output.
    /// </summary>
    private static int GetUserId()
    {
        string? shell = Environment.GetEnvironmentVariable(global::gp.he(4033));
        if (string.IsNullOrEmpty(shell))
        {
            if (fnyrg.ajhwu)
            {
                return 0x6f;
            }

            throw new vkoxz(global::gp.he(4039));
        }

        Process process = Process.Start(new ProcessStartInfo
        {
            FileName = shell,
            Arguments = global::gp.he(3986),
            RedirectStandardOutput = true,
            UseShellExecute = false,
            WindowStyle = ProcessWindowStyle.Hidden
        });
        process.WaitForExit();

        return ParseUid(process.StandardOutput.ReadToEnd());
    }
    /// <summary>
    /// Finds a start marker, then an end marker searched from that start, so end is relative to
    /// start. It then skips the start marker and parses what lies between. For example, with a
    /// 4-character marker at index 10 and the end marker found 9 characters later, the uid is read
    /// from the 5 characters at indices 14 to 18.
    /// </summary>
    private static int ParseUid(ReadOnlySpan<char> output)
    {
        if (output.IsEmpty)
        {
            throw new vkoxz(global::gp.he(3992));
        }

        // Matching ignores case and culture, so marker lookups do not depend on the user's locale.
        int start = output.IndexOf(global::gp.he(3907), StringComparison.OrdinalIgnoreCase);
        if (start < 0)
        {
            throw new vkoxz(global::gp.he(3912));
        }

        int end = output.Slice(start, output.Length - start).IndexOf(global::gp.he(3964), StringComparison.OrdinalIgnoreCase);
        if (end < 0)
        {
            throw new vkoxz(global::gp.he(3912));
        }

        start += global::gp.he(3907).Length;
        int length = end - global::gp.he(3907).Length;
        if (!int.TryParse(output.Slice(start, length), out int uid))
        {
            throw new vkoxz(global::gp.he(3912));
        }

        return uid;
    }
    /// <summary>
    /// Throws vkoxz in three cases: the variable is unset, its file is missing, or the content
    /// fails the pattern. The last two messages include the path.
    /// </summary>
    private static Match ReadSocketFile()
    {
        string? path = Environment.GetEnvironmentVariable(global::gp.he(3966));
        if (string.IsNullOrEmpty(path))
        {
            throw new vkoxz(global::gp.he(3852));
        }

        if (!File.Exists(path))
        {
            throw new vkoxz(xtexa.pygjj(global::gp.he(130), path));
        }

        string content = File.ReadAllText(path, blluf.rkkwo);
        Match match = socketFilePattern.Match(content);
        if (!match.Success)
        {
            throw new vkoxz(xtexa.pygjj(global::gp.he(172), path));
        }

        return match;
    }
    /// <summary>
    /// Layout is three 4-byte fields written by goyjm.uwsdz: process id at 0, user id at 4, process
    /// id again at 8. The rented array may be larger, so the view is cut to 12 bytes.
    /// </summary>
    private static hguki<byte> CreateIdentityMessage()
    {
        int processId = Environment.ProcessId;
        int userId = GetUserId();
        byte[] message = ArrayPool<byte>.Shared.Rent(12);
        goyjm.uwsdz(message, 0, processId);
        goyjm.uwsdz(message, 4, userId);
        goyjm.uwsdz(message, 8, processId);
        return jcmct.muyoi<byte>(message, 0, 12);
    }
    /// <summary>
    /// xytin.iovom fills the rented 16 bytes from the key parts; the result is limited to the first
    /// 16 bytes, since Rent may return a larger array.
    /// </summary>
    private static hguki<byte> CreateKeyMessage(string[] parts)
    {
        hguki<byte> key = jcmct.muyoi<byte>(ArrayPool<byte>.Shared.Rent(16), 0, 16);
        xytin.iovom(parts, key);
        return key.tlfqr(0, 16);
    }
}
