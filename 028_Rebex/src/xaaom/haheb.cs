using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace xaaom
{
	class haheb
	{
		/// <summary>
		/// Text encoding.
		/// </summary>
		public Encoding scavo { get; set; }

		#region message sending

		const int WriteBufferSize = 2048;
		readonly uezfn socket;
		ArraySegment<byte> writeBuffer;

		public haheb(uezfn ftpSocket, Encoding encoding)
		{
			this.socket = ftpSocket;
			this.writeBuffer = new ArraySegment<byte>(new byte[WriteBufferSize]);
			this.scavo = encoding;
		}

		void LogResponse(string s)
		{
			cawtw.shean(this.socket.nhlnb, "Response", s);
		}

		/// <summary>
		/// Logs and sends a message.
		/// </summary>
		public async Task wtcjg(string path)
		{
			LogResponse(path);
			await Send(path).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends a message.
		/// </summary>
		async Task Send(string message)
		{
			// Size is computed from the character count plus two, covering the CRLF that GetBytes
			// appends.
			var bufferLength = scavo.GetMaxByteCount(message.Length + 2); // for \r\n
			GrowWriteBuffer(bufferLength);

			var count = GetBytes(message, 0);
			await socket.xybvt(sevka.ixphq<byte>(writeBuffer, count)).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends a message with one parameter.
		/// </summary>
		public async Task dkofj(string format, string param)
		{
			var log = brpnb.phlww(this.socket.nhlnb, LogLevel.Info);

			var message = earqa.qhcyb(format, param, scavo, writeBuffer, log, out var logParts);
			if (log)
			{
				foreach (var r in logParts)
					LogResponse(scavo.GetString(r.Array, r.Offset, r.Count));
			}

			await socket.xybvt(message).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends a directory listing message.
		/// </summary>
		public async Task zbysq(gvitm lines, bool listingOnly = false)
		{
			// In listing-only mode one placeholder is logged instead of every line.
			if (listingOnly)
				LogResponse("...directory listing...");

			int pos = 0;
			for (int i = 0; i < lines.fuavz; i++)
			{
				// GetMaxByteCount of the length plus two reserves the worst case for the line and
				// its CRLF, so a line that fits by this bound can never overrun the buffer
				// mid-encode.
				var bufferLength = scavo.GetMaxByteCount(lines[i].Length + 2);
				// Buffered lines are sent before growing, because growing replaces the array and
				// would lose the bytes already written at the start.
				if (pos + bufferLength > writeBuffer.Count)
				{
					// flush
					if (pos > 0)
					{
						await socket.xybvt(sevka.ixphq<byte>(writeBuffer, pos)).ConfigureAwait(false);
						pos = 0;
					}

					GrowWriteBuffer(bufferLength);
				}

				pos += GetBytes(lines[i], pos);

				if (!listingOnly)
					LogResponse(lines[i]);
			}

			// flush
			if (pos > 0)
				await socket.xybvt(sevka.ixphq<byte>(writeBuffer, pos)).ConfigureAwait(false);
		}

		/// <summary>
		/// Writes the text followed by CRLF into the write buffer at the given offset
		/// </summary>
		int GetBytes(string s, int offset = 0)
		{
			int bytes = scavo.GetBytes(s, 0, s.Length, writeBuffer.Array, offset);
			// The CR and LF bytes rely on the caller having reserved two bytes beyond the encoded
			// text.
			writeBuffer.Array[offset + bytes] = 13;
			writeBuffer.Array[offset + bytes + 1] = 10;
			return bytes + 2;
		}

		/// <summary>
		/// Grows the buffer to be able to contain the required number of bytes
		/// </summary>
		void GrowWriteBuffer(int needcapacity)
		{
			if (writeBuffer.Count >= needcapacity)
				return;

			// Growth at least doubles the size, so a 2048-byte buffer needing 3000 bytes becomes
			// 4096 and repeated long lines rarely reallocate.
			needcapacity = System.Math.Max(needcapacity, writeBuffer.Count*2);
			writeBuffer = new ArraySegment<byte>(new byte[needcapacity]);
		}

		#endregion
	}
}
