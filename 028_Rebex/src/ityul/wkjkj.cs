/*
 * Reads CRLF-terminated command lines from a control channel into a fixed 2048-byte buffer. Each
 * line is decoded with a changeable encoding and logged, with PASS arguments masked if requested.
 * nnrob returns each line as a kwktf whose status marks a normal line or why reading stopped.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using System;
using System.Net.Sockets;

namespace ityul
{
	internal class wkjkj
	{
		/// <summary>
		/// Result of one read: a text line with status emylm, or, through gwiua, only a status with
		/// no line.
		/// </summary>
		public struct kwktf
		{
			public wkjkj.vulon lmkaq;

			public string yvuoc;

			public kwktf(string line)
			{
				lmkaq = wkjkj.vulon.emylm;
				yvuoc = line;
			}

			public static wkjkj.kwktf gwiua(wkjkj.vulon status)
			{
				return new wkjkj.kwktf
				{
					lmkaq = status
				};
			}
		}

		public enum vulon
		{
			emylm,
			phrqu,
			qdhxt,
			ucjyv,
			bnmmb
		}

		/// <summary>
		/// A line that does not end within this many bytes makes nnrob return status phrqu.
		/// </summary>
		private const int BufferSize = 2048;

		private readonly vvywg channel;

		private readonly ArraySegment<byte> buffer;

		private readonly bool maskPassword;

		private int bufferedLength;

		private System.Text.Encoding encoding;

		private bool isClosed;

		public System.Text.Encoding dsljq
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}

		public avmwd alonc
		{
			get
			{
				return channel.ijfhs;
			}
		}

		public bool jfpbf
		{
			get
			{
				return isClosed;
			}
			private set
			{
				isClosed = value;
			}
		}

		public wkjkj(vvywg controlChannel, System.Text.Encoding textEncoding, bool hidePassword)
		{
			channel = controlChannel;
			dsljq = textEncoding;
			buffer = new ArraySegment<byte>(new byte[BufferSize]);
			maskPassword = hidePassword;
		}

		/// <summary>
		/// Runs only when Info logging is on. It masks lines that start with "PASS " in any case,
		/// and only when maskPassword is set.
		/// </summary>
		private void LogCommand(string line)
		{
			if (jtqnb.tuesi(alonc, LogLevel.Info))
			{
				if (maskPassword && line.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase))
				{
					tslbe.yilkh(alonc, "Command", "PASS **********");
					return;
				}
				tslbe.yilkh(alonc, "Command", line);
			}
		}

		/// <summary>
		/// First tries to extract a line from bytes left over from the previous call, so a second
		/// command that arrived in the same read is returned without waiting for new data.
		/// </summary>
		public async zqpvy<wkjkj.kwktf> nnrob()
		{
			string line = null;
			if (bufferedLength > 0)
			{
				line = TryExtractLine(0, bufferedLength);
			}

			while (line == null)
			{
				if (bufferedLength >= BufferSize)
				{
					return wkjkj.kwktf.gwiua(wkjkj.vulon.phrqu);
				}

				int offset = bufferedLength;
				int read;
				try
				{
					// Reads into the free tail of the buffer, after the bytes already held.
					read = await tmirz.ymuij<int>(channel.wejdk(kdbju.ynimh<byte>(buffer, offset)), false);
				}
				catch (Exception ex)
				{
					// Cancellation and timeout return bnmmb without setting jfpbf. Other failures
					// mark the reader closed and return ucjyv.
					if (tslbe.dpkgn(ex))
					{
						tslbe.mxdgt(alonc, "Reading from control connection was canceled.");
						return wkjkj.kwktf.gwiua(wkjkj.vulon.bnmmb);
					}
					if (tslbe.vdzhm(ex))
					{
						tslbe.amdbj(alonc, "Reading from control connection timed out.");
						return wkjkj.kwktf.gwiua(wkjkj.vulon.bnmmb);
					}
					if (jtqnb.tuesi(alonc, LogLevel.Error))
					{
						SocketException socketError = tslbe.sqhyd<SocketException>(ex);
						if (socketError != null && yehee.lrigb(socketError) == 10054)
						{
							tslbe.amdbj(alonc, "Control connection was forcibly closed by the client.");
						}
						else
						{
							tslbe.ukgkh(alonc, LogLevel.Error, "Reading from control connection failed: {0}", ex, true);
						}
					}
					jfpbf = true;
					return wkjkj.kwktf.gwiua(wkjkj.vulon.ucjyv);
				}

				// A read of zero bytes means the peer ended the stream.
				if (read == 0)
				{
					jfpbf = true;
					return wkjkj.kwktf.gwiua(wkjkj.vulon.qdhxt);
				}

				bufferedLength += read;
				// Searches only the newly read bytes, because the older bytes were already
				// searched for LF without success.
				line = TryExtractLine(offset, read);
			}

			LogCommand(line);
			return new wkjkj.kwktf(line);
		}

		private string TryExtractLine(int start, int count)
		{
			// A line ends only at an LF directly preceded by CR. An LF at index 0 or after another
			// byte yields null.
			int num = Array.IndexOf<byte>(buffer.Array, 10, start, count);
			if (num <= 0 || buffer.Array[num - 1] != 13)
			{
				return null;
			}
			// Drops the CR and turns CR NUL into a lone CR. For example, with "NOOP\r\nPWD\r\n"
			// (11 bytes), LF is at 5 and the result is "NOOP". num becomes 6, bufferedLength
			// becomes 5, and "PWD\r\n" is moved to the front.
			string result = dsljq.GetString(buffer.Array, 0, num - 1).Replace("\r\0", "\r");
			if ((num += 1) < bufferedLength)
			{
				bufferedLength -= num;
				Array.Copy(buffer.Array, num, buffer.Array, 0, bufferedLength);
				return result;
			}
			bufferedLength = 0;
			return result;
		}
	}
}
