using System;
using System.Threading.Tasks;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;

namespace hpetd {
	/// <summary>
	/// Provides I/O operations and logging used by FTP server.
	/// </summary>
	class ixpfv {

		/// <summary>
		/// The buffer is exactly this size, so a line plus its CRLF must fit in 2048 bytes or the
		/// read reports it as too long.
		/// </summary>
		const int MaxLineLength = 1024 * 2;
		readonly uaeey endPoint;
		readonly ArraySegment<byte> buffer;
		readonly bool noLoginCommandsAllowed;

		int bufferUsed = 0;
		System.Text.Encoding encoding;

		/// <summary>
		/// Default encoding to be used.
		/// </summary>
		public System.Text.Encoding lwlge {
			get { return encoding; }
			set { encoding = value; }
		}

		public gjdcw hzarq {
			get { return this.endPoint.xdnfn; }
		}

		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="ep">End point used for communication.</param>
		/// <param name="defEncoding">Default encoding.</param>
		public ixpfv(uaeey ep, System.Text.Encoding defEncoding, bool commandsAllowedWithNoLogin) {
			endPoint = ep;
			lwlge = defEncoding;
			buffer = new ArraySegment<byte>(new byte[MaxLineLength]);
			noLoginCommandsAllowed = commandsAllowedWithNoLogin;
		}

		void LogCommand(string p0) {

			if (!wnrwh.jkpgn(hzarq, qfhoo.xwogr)) return;

			if (noLoginCommandsAllowed) {
				// With commands allowed before login, lines starting with this prefix are logged
				// as a fixed replacement text instead of the line itself.
				if (p0.StartsWith(ca.cp(6348), StringComparison.OrdinalIgnoreCase)) {
					mdxla.zzqft (hzarq, ca.cp(6194), ca.cp(6202));
					return;
				}
			}

			mdxla.zzqft (hzarq, ca.cp(6194), p0);
		}

		/// <summary>
		/// Reads a whole line (terminated by CRLF) from the end point.
		/// </summary>
		/// <returns>A line, or a result describing why no line was read.</returns>
		public async Task<klhhl> zuqnd() {

			// try to read any stored cmd line; note that only finished cmd lines
			// are stored in buffer, no incomplete data

			string line = null;
			// Leftover bytes from an earlier read may already hold a complete line, so check them
			// before reading the connection again.
			if (bufferUsed > 0) {
				line = ExtractLine(0, bufferUsed);
			}

			while (line == null) {

				// if there's no more space in buffer, the command is too long

				if (bufferUsed >= MaxLineLength) return klhhl.bagbw (rrakj.ffnfz);

				// read the rest of a cmd line

				int start = bufferUsed;

				int count;
				try {
					// Reads only into the free tail of the buffer, after the bytes already kept.
					count = await endPoint.wrshe (buffer.Slice (start)).ConfigureAwait (false);
				}

				catch (Exception e) {
					if (mdxla.aviay (e)) {
						// socket was closed - good - do not write any error message, because there's no one to receive it
						mdxla.kjtms (hzarq, ca.cp(6191));
						return klhhl.bagbw (rrakj.layxj);
					}

					if (mdxla.ykvzo (e)) {
						// socket was closed, but not orderly, which is not a problem
						mdxla.aqgal (hzarq, ca.cp(6265));
						return klhhl.bagbw (rrakj.layxj);
					}

					if (wnrwh.jkpgn(hzarq, qfhoo.hwdzh)) {
						SocketException se = mdxla.jjotk<SocketException>(e);
						// Error code 10054 is a connection reset by the peer and is logged as a
						// closed connection rather than as an error.
						if (se != null && difnd.rqocy(se) == 10054) {
							// more like socket was closed, which is not a problem
							mdxla.aqgal (hzarq, ca.cp(6210));
						}
						else mdxla.jkaaz (hzarq, qfhoo.hwdzh, ca.cp(7064), e, true);
					}
					// Every read failure ends the line reading the same way, whatever was logged.
					return klhhl.bagbw (rrakj.layxj);
				}

				// remote host has closed connection
				if (count == 0) return klhhl.bagbw (rrakj.layxj);

				// Search only the newly read bytes for LF; older bytes were already searched and
				// held none.
				bufferUsed = bufferUsed + count; //  index of first free entry

				// process command, if any
				line = ExtractLine(start, count);
			}

			LogCommand (line);
			return new klhhl (line);
		}

		/// <summary>
		/// A result with response or response type.
		/// </summary>
		public struct klhhl {

			/// <summary>
			/// Command line result type.
			/// </summary>
			public rrakj wukhf;
			/// <summary>
			/// The first line of command as sent by client.
			/// Non-null only for <see cref="rrakj.lqnib"/> result type.
			/// </summary>
			public string kteoc;

			public klhhl(string p0) {
				wukhf = rrakj.lqnib;
				kteoc = p0;
			}

			public static klhhl bagbw(rrakj p0) {
				// Only a received line carries text; every other result leaves the line null.
				klhhl result = default(klhhl);
				result.wukhf = p0;
				return result;
			}

		}

		/// <summary>
		/// Details about command line result.
		/// </summary>
		public enum rrakj {
			/// <summary>
			/// Command has been sent by client.
			/// </summary>
			lqnib,
			/// <summary>
			/// Connection was closed or could not be read from.
			/// </summary>
			layxj,
			/// <summary>
			/// Line is too long to process (e.g. > 2048 characters).
			/// </summary>
			ffnfz
		}

		string ExtractLine(int p0, int p1) {

			// find LF in buffer
			int cmd_len = Array.IndexOf<byte>(buffer.Array, 0x0A, p0, p1);

			// detect CRLF
			if (cmd_len <= 0) return null;
			// An LF not preceded by CR does not end a line; the bytes stay in the buffer and
			// reading continues.
			if (buffer.Array[cmd_len - 1] != 0x0D) return null;

			// ok, so we have command line, decode it
			string line = lwlge.GetString(buffer.Array, 0, cmd_len - 1).Replace(ca.cp(6186), ca.cp(19920));

			// skip CRLF
			cmd_len = cmd_len + 1;

			// move 
			if (cmd_len < bufferUsed) {

				bufferUsed = bufferUsed - cmd_len;
				// Moves the unread bytes after the CRLF to the front. With 10 bytes used and a
				// 6-byte line, 4 bytes move to index 0 and 4 remain in use.
				Array.Copy(buffer.Array, cmd_len, buffer.Array, 0, bufferUsed);
				return line;
			}

			// all written in buffer processed, reset indexes, so we can start reading from beginning
			bufferUsed = 0;
			return line;
		}

	}

}
