/*
 * Connects to an SSH agent exposed through an MSYS2 emulated socket. The socket file named by an
 * environment variable holds a TCP port and a GUID. sfruf connects to that port on loopback, sends
 * the 16 GUID bytes and waits for 16 back. It then sends 12 credential bytes built from the
 * process id and a uid parsed from a command run through the shell, and waits for 12 more. After
 * this handshake, hglry and xmmij pass single Send and Receive calls to the socket.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace briletia
{
	internal struct oqxat : lsjjf, IDisposable
	{
		private const string AuthSockVariable = "SSH_AUTH_SOCK";

		private const string AuthSockMissingMessage = "Unable to locate SSH authentication agent. The MSYS2 'SSH_AUTH_SOCK' environment variable must contain a valid value.";

		private const string ShellVariable = "SHELL";

		private const string SocketFileMissingMessage = "The MSYS2 socket file {0} does not exist.";

		private const string SocketClosedMessage = "The MSYS2 socket was closed.";

		private const string ShellMissingMessage = "Unable to locate MSYS2 shell. The 'SHELL' environment variable is not set.";

		private const string EmptyIdMessage = "Shell 'id' command returns empty response.";

		private const string UidParseMessage = "Unable to parse uid value from 'id' command output.";

		private const int GuidLength = 16;

		private const int CredentialsLength = 12;

		private const char GuidSeparator = '-';

		/// <summary>
		/// Matches the socket file header: a port of up to five digits and four groups of eight hex
		/// digits, which become the 16-byte GUID.
		/// </summary>
		private static readonly Regex SocketFilePattern = new Regex("^!<socket >(?<port>\\d{1,5}) (?<guid>[0-9a-f]{8}\\-[0-9a-f]{8}\\-[0-9a-f]{8}\\-[0-9a-f]{8})", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

		private Socket socket;

		public void sfruf(mxesy p0, int p1)
		{
			ekhih<byte> credentials = ekhih<byte>.zutdb;
			ekhih<byte> guid = ekhih<byte>.zutdb;
			ekhih<byte> guidReply = ekhih<byte>.zutdb;
			ekhih<byte> credentialsReply = ekhih<byte>.zutdb;
			try
			{
				Match match = ReadSocketFile();
				int port = int.Parse(match.Groups[global::fb.fq(26066)].Value, CultureInfo.InvariantCulture);
				guid = ParseGuid(match.Groups[global::fb.fq(26055)].Value.Split('-'));
				credentials = CreateCredentials();
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket.Connect(IPAddress.Loopback, port);
				socket.Send(guid.amyhb, guid.gchsk, guid.bmsin, SocketFlags.None);
				// Only the length of this reply matters; all 16 bytes are read so that the next
				// send follows the server's answer.
				guidReply = ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(GuidLength), 0, GuidLength);
				ReceiveExactly(guidReply, socket);
				socket.Send(credentials.amyhb, credentials.gchsk, credentials.phksg, SocketFlags.None);
				credentialsReply = ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(CredentialsLength), 0, CredentialsLength);
				ReceiveExactly(credentialsReply, socket);
			}
			finally
			{
				// A buffer still at its initial empty value was never rented and is skipped; the
				// others are returned with clearing, so GUID and credential bytes do not stay in
				// the pool.
				if (!credentials.mtkwa)
				{
					ArrayPool<byte>.Shared.Return(credentials.amyhb, true);
				}
				if (!guid.mtkwa)
				{
					ArrayPool<byte>.Shared.Return(guid.amyhb, true);
				}
				if (!guidReply.mtkwa)
				{
					ArrayPool<byte>.Shared.Return(guidReply.amyhb, true);
				}
				if (!credentialsReply.mtkwa)
				{
					ArrayPool<byte>.Shared.Return(credentialsReply.amyhb, true);
				}
			}
		}

		public void rvide()
		{
			// The field is cleared before disposal, so a second call finds null and does nothing.
			Socket current = socket;
			socket = null;
			current?.Dispose();
		}

		public void Dispose()
		{
			rvide();
		}

		public int hglry(ekhih<byte> p0)
		{
			return socket.Send(p0.amyhb, p0.gchsk, p0.phksg, SocketFlags.None);
		}

		public int xmmij(ekhih<byte> p0)
		{
			// Returns what one Receive call delivered, which can be fewer bytes than requested,
			// and 0 once the peer has closed.
			return socket.Receive(p0.amyhb, p0.gchsk, p0.phksg, SocketFlags.None);
		}

		private static void ReceiveExactly(ekhih<byte> buffer, Socket source)
		{
			// Repeats Receive and advances the buffer by each count until nothing remains; a 0
			// return means the peer closed and raises an error.
			while (!buffer.mtkwa)
			{
				int received = source.Receive(buffer.amyhb, buffer.gchsk, buffer.phksg, SocketFlags.None);
				if (received == 0)
				{
					throw new nzaay(global::fb.fq(26056));
				}
				buffer = buffer.ixabb(received);
			}
		}

		private static int GetUid()
		{
			string shell = Environment.GetEnvironmentVariable(global::fb.fq(26031));
			if (string.IsNullOrEmpty(shell))
			{
				throw new nzaay(global::fb.fq(26005));
			}
			Process process = Process.Start(new ProcessStartInfo
			{
				FileName = shell,
				Arguments = global::fb.fq(26206),
				RedirectStandardOutput = true,
				UseShellExecute = false,
				WindowStyle = ProcessWindowStyle.Hidden
			});
			process.WaitForExit();
			ReadOnlySpan<char> output = process.StandardOutput.ReadToEnd();
			return ParseUid(output);
		}

		private static int ParseUid(ReadOnlySpan<char> output)
		{
			// Fails on empty output, a missing prefix, a missing terminator or text that is not an
			// integer.
			if (!output.IsEmpty)
			{
				string prefix = global::fb.fq(26153);
				int start = output.IndexOf(prefix, StringComparison.OrdinalIgnoreCase);
				if (start < 0)
				{
					throw new nzaay(global::fb.fq(26132));
				}
				// end is relative to start and so includes the prefix: with a 4-char prefix at 10
				// and the terminator 9 chars later, the number spans chars 14 to 18, a length of
				// 5.
				int end = output.Slice(start).IndexOf(global::fb.fq(26336), StringComparison.OrdinalIgnoreCase);
				if (end < 0)
				{
					throw new nzaay(global::fb.fq(26132));
				}
				start += prefix.Length;
				int length = end - prefix.Length;
				if (!int.TryParse(output.Slice(start, length), out var uid))
				{
					throw new nzaay(global::fb.fq(26132));
				}
				return uid;
			}
			throw new nzaay(global::fb.fq(26180));
		}

		private static Match ReadSocketFile()
		{
			// A missing variable, a missing file and a file that doesn't match the pattern each
			// raise a different error.
			string path = Environment.GetEnvironmentVariable(global::fb.fq(26338));
			if (!string.IsNullOrEmpty(path))
			{
				if (File.Exists(path))
				{
					string input = File.ReadAllText(path, ucfsu.ekltz);
					Match match = SocketFilePattern.Match(input);
					if (!match.Success)
					{
						throw new nzaay(abihk.qarlp(global::fb.fq(26416), path));
					}
					return match;
				}
				throw new nzaay(abihk.qarlp(global::fb.fq(26478), path));
			}
			throw new nzaay(global::fb.fq(26320));
		}

		private ekhih<byte> CreateCredentials()
		{
			int processId = Environment.ProcessId;
			int uid = GetUid();
			byte[] buffer = ArrayPool<byte>.Shared.Rent(CredentialsLength);
			// Twelve bytes: the process id, the uid, then the process id again, four bytes each at
			// offsets 0, 4 and 8.
			ncsej.dryku(buffer, 0, processId);
			ncsej.dryku(buffer, 4, uid);
			ncsej.dryku(buffer, 8, processId);
			return ebgyg.yhhbs(buffer, 0, CredentialsLength);
		}

		private static ekhih<byte> ParseGuid(string[] parts)
		{
			byte[] buffer = ArrayPool<byte>.Shared.Rent(GuidLength);
			// The regex guarantees four parts of eight hex digits, so each part fits a uint, and
			// together they fill offsets 0, 4, 8 and 12.
			for (int i = 0; i < parts.Length; i++)
			{
				uint value = uint.Parse(parts[i], NumberStyles.AllowHexSpecifier);
				ncsej.otvpb(buffer, i * 4, value);
			}
			return ebgyg.yhhbs(buffer, 0, GuidLength);
		}
	}
}
