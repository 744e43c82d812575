/*
 * Connects to an SSH agent that is exposed as an MSYS2 emulated socket. cqixy reads the file named
 * by SSH_AUTH_SOCK and extracts a TCP port and a four-part hex listener id. ecvvd then connects to
 * that port on loopback, sends the 16-byte id and reads 16 bytes back. Next it sends a 12-byte
 * block of pid, uid and pid and reads 12 bytes back. After this handshake, pabrr and hgacl pass
 * traffic straight through socket_, so ecvvd must run first.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

using tvxml;

namespace tvxml
{
	/// <summary>
	/// Agent draterior for MSYS2 emulated sockets: a loopback TCP port plus a two-step id exchange.
	/// </summary>
	internal struct adxrz : jeddj, IDisposable
	{
		/// <summary>
		/// Used by cqixy when SSH_AUTH_SOCK is unset or empty.
		/// </summary>
		private const string mbuih = "Unable to locate SSH authentication agent. The MSYS2 'SSH_AUTH_SOCK' environment variable must contain a valid value.";

		private const string zyzqm = "SHELL";
		private const string ugjdc = "The MSYS2 socket file {0} does not exist.";
		private const string jerst = "The MSYS2 socket was closed.";
		private const string vwzlr = "Unable to locate MSYS2 shell. The 'SHELL' environment variable is not set.";
		private const string filxg = "Shell 'id' command returns empty response.";
		private const string kphhw = "Unable to parse uid value from 'id' command output.";

		private Socket socket_;

		public void ecvvd(adwzr _, int rxbuffsize)
		{
			var buffer_id = mepqk<byte>.vgorb;
			var request = mepqk<byte>.vgorb;
			var listener_id = mepqk<byte>.vgorb;
			var response = mepqk<byte>.vgorb;
			try
			{
				var info = cqixy();
				// A port string that overflows int makes Parse throw.
				var port = int.Parse(info.Groups["socketport"].Value, System.Globalization.CultureInfo.InvariantCulture);
				// Splitting on '-' gives the four 8-digit hex parts the regex demands, and vdksb
				// packs them into the 16-byte request.
				request = vdksb(info.Groups["listenerid"].Value.Split(hvpdw.ikmar));
				buffer_id = dnaof();
				socket_ = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket_.Connect(IPAddress.Loopback, port);

				socket_.Send(request.whulm, request.fqmna, request.nmlyf, SocketFlags.None);
				listener_id = tsajv.hrcak<byte>(lpqcd<byte>.ytkhk.Rent(hvpdw.qhidd), 0, hvpdw.qhidd);
				gvqmx(listener_id, socket_);

				socket_.Send(buffer_id.whulm, buffer_id.fqmna, buffer_id.sebwc, SocketFlags.None);
				response = tsajv.hrcak<byte>(lpqcd<byte>.ytkhk.Rent(hvpdw.nciqe), 0, hvpdw.nciqe);
				gvqmx(response, socket_);
			}
			finally
			{
				// Runs even when a step above throws, so buffers rented before the failure still
				// go back to the pool.
				if (buffer_id.nknkp == false)
					lpqcd<byte>.ytkhk.Return(buffer_id.whulm, true);

				if (request.nknkp == false)
					lpqcd<byte>.ytkhk.Return(request.whulm, true);

				if (listener_id.nknkp == false)
					lpqcd<byte>.ytkhk.Return(listener_id.whulm, true);

				if (response.nknkp == false)
					lpqcd<byte>.ytkhk.Return(response.whulm, true);
			}

		}

		public void wwkfp()
		{
			var tmp = socket_;
			socket_ = null;
			if (tmp is not null)
				((IDisposable)tmp).Dispose();
		}

		public void Dispose()
		{
			wwkfp();
		}

		public int pabrr(mepqk<byte> span)
		{
			// A single Send call; the returned count is what this call accepted.
			return socket_.Send(span.whulm, span.fqmna, span.sebwc, SocketFlags.None);
		}

		public int hgacl(mepqk<byte> span)
		{
			// Returns after one Receive, possibly with fewer bytes than requested, and 0 once the
			// peer has closed; unlike gvqmx it does not loop.
			return socket_.Receive(span.whulm, span.fqmna, span.sebwc, SocketFlags.None);
		}

		private static void gvqmx(mepqk<byte> span, Socket socket)
		{
			// block until sequence is filled
			while (span.nknkp == false)
			{
				var num = socket.Receive(span.whulm, span.fqmna, span.sebwc, SocketFlags.None);
				// Receive returns 0 only when the peer has closed the connection, so a short
				// handshake fails here instead of looping forever.
				if (num == 0)
					throw new svfwb(jerst);
				span = span.lvphu(num);
			}
		}

		private static int xryuu()
		{
			var shell = Environment.GetEnvironmentVariable(zyzqm);
			// The double negation makes this branch run when SHELL is null or empty; with
			// sznxo.zlyru set it returns a fixed value instead of throwing.
			if (string.IsNullOrEmpty(shell) == false == false)
			{
				if (sznxo.zlyru == true)
					return 111;

				throw new svfwb(vwzlr);
			}
			// UseShellExecute must be false for output redirection, and the shell's id command
			// supplies the uid.
			var process = Process.Start(new ProcessStartInfo()
			{
				FileName = shell,
				Arguments = "-c id",
				RedirectStandardOutput = true,
				UseShellExecute = false,
				WindowStyle = ProcessWindowStyle.Hidden
			});
			process.WaitForExit();
			return jtxkm(process.StandardOutput.ReadToEnd());
		}

		private static int jtxkm(ReadOnlySpan<char> span)
		{
			if (span.IsEmpty == true)
				throw new svfwb(filxg);

			var n = span.IndexOf("uid=", StringComparison.OrdinalIgnoreCase);
			if (n < 0)
				throw new svfwb(kphhw);

			// m is relative to the slice at n, so the digits' length is m less the prefix.
			var m = span[n..].IndexOf("(", StringComparison.OrdinalIgnoreCase);
			if (m < 0)
				throw new svfwb(kphhw);

			n += "uid=".Length;
			// For 'uid=1000(me) gid=...', n is 0 and m is 8, so n becomes 4 and the slice of 8 - 4
			// = 4 chars is '1000'.
			var span2 = span.Slice(n, m - "uid=".Length);
			if (int.TryParse(span2, out var num))
				return num;

			throw new svfwb(kphhw);
		}

		private static Match cqixy()
		{
			string path = Environment.GetEnvironmentVariable(hvpdw.fynem);
			if (string.IsNullOrEmpty(path) == true)
				throw new svfwb(mbuih);

			if (File.Exists(path) == false)
				throw new svfwb($"The MSYS2 socket file {path} does not exist.");

			// The regex is not anchored, so other text in the file is accepted as long as one
			// match exists.
			var text = File.ReadAllText(path, hnxfo.vikwv);

			var match = uudvh.Match(text);
			if (match.Success == false)
				throw new svfwb($"Found unexpected content in MSYS2 socket file {path}.");

			return match;
		}

		private static mepqk<byte> dnaof()
		{
			var pid = Environment.ProcessId;
			var uid = xryuu();
			// The third field repeats the pid; with offsets 0, 4 and 8, the three ints fill the 12
			// bytes of nciqe.
			var niid = pid;
			var buff = lpqcd<byte>.ytkhk.Rent(hvpdw.nciqe);
			auwxi.vvmfr(buff, 0 * sizeof(int), pid);
			auwxi.vvmfr(buff, 1 * sizeof(int), uid);
			auwxi.vvmfr(buff, 2 * sizeof(int), niid);
			var span = tsajv.hrcak<byte>(buff, 0, hvpdw.nciqe);
			return span;
		}

		private static mepqk<byte> vdksb(string[] uuid)
		{
			var span = tsajv.hrcak<byte>(lpqcd<byte>.ytkhk.Rent(hvpdw.qhidd), 0, hvpdw.qhidd);
			hvpdw.tolte(uuid, span);
			return span.eubzq(0, hvpdw.qhidd);
		}

		/// <summary>
		/// Expects text such as '!&lt;socket &gt;49152 s 0011aaff-0011aaff-0011aaff-0011aaff', the
		/// layout of hvpdw.hitbm; spaces before the port are allowed.
		/// </summary>
		private static readonly Regex uudvh = new Regex(
			"!<socket >[ ]*(?<socketport>\\d+) s (?<listenerid>[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8})", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.Singleline);
	}
}
