/*
 * Sends CRLF-terminated text lines over the channel by encoding them with the current encoding
 * into one reusable byte buffer, logging each line through wljnx.yiqjy. Single lines go through
 * hqxrn, batches through sevch, and replies built by hianc.mjgbv through qtbvb. All three share
 * the buffer, so each send has to finish with it before the next call reuses or replaces it.
 */
using System;
using System.Threading.Tasks;

namespace grcdc
{
	internal class wxmkr
	{
		private const int InitialBufferSize = 2048;
		private readonly xlind channel;
		private ArraySegment<byte> buffer;
		private System.Text.Encoding encoding;

		public System.Text.Encoding zdblm { get => encoding; set => encoding = value; }

		public wxmkr(xlind channel, System.Text.Encoding encoding)
		{
			this.channel = channel;
			buffer = new ArraySegment<byte>(new byte[InitialBufferSize]);
			zdblm = encoding;
		}

		private void LogLine(string line)
		{
			wljnx.yiqjy(channel.uvixy, global::cf.cu(13467), line);
		}

		public async Task hqxrn(string line)
		{
			LogLine(line);
			await SendLine(line).ConfigureAwait(continueOnCapturedContext: false);
		}

		private async Task SendLine(string line)
		{
			// The two extra characters cover the CR LF that EncodeLine appends.
			int maxByteCount = zdblm.GetMaxByteCount(line.Length + 2);
			EnsureCapacity(maxByteCount);
			int num = EncodeLine(line);
			await channel.ypmmj(xpwbw.vctps(buffer, num)).ConfigureAwait(continueOnCapturedContext: false);
		}

		public async Task qtbvb(string code, string text)
		{
			bool flag = bdhqi.znbfm(channel.uvixy, scnxi.General);
			ArraySegment<byte>[] queue;
			ArraySegment<byte> arraySegment = hianc.mjgbv(code, text, zdblm, buffer, flag, out queue);
			if (flag)
			{
				for (int i = 0; i < queue.Length; i++)
				{
					LogLine(zdblm.GetString(queue[i].Array, queue[i].Offset, queue[i].Count));
				}
			}
			await channel.ypmmj(arraySegment).ConfigureAwait(continueOnCapturedContext: false);
		}

		public async Task sevch(yggjo lines, bool suppressLog = false)
		{
			if (suppressLog)
			{
				// With suppressLog set, this one fixed message is logged in place of the lines.
				LogLine(global::cf.cu(13474));
			}
			int num = 0;
			for (int i = 0; i < lines.jyybl; i++)
			{
				int maxByteCount = zdblm.GetMaxByteCount(lines[i].Length + 2);
				// If the next line might not fit after the bytes already queued, those bytes are
				// sent first, because EnsureCapacity replaces the buffer without copying its
				// contents.
				if (num + maxByteCount > buffer.Count)
				{
					if (num > 0)
					{
						await channel.ypmmj(xpwbw.vctps(buffer, num)).ConfigureAwait(continueOnCapturedContext: false);
						num = 0;
					}
					EnsureCapacity(maxByteCount);
				}
				num += EncodeLine(lines[i], num);
				if (!suppressLog)
				{
					LogLine(lines[i]);
				}
			}
			if (num > 0)
			{
				await channel.ypmmj(xpwbw.vctps(buffer, num)).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		private int EncodeLine(string line, int offset = 0)
		{
			int bytes = zdblm.GetBytes(line, 0, line.Length, buffer.Array, offset);
			buffer.Array[offset + bytes] = 13;
			buffer.Array[offset + bytes + 1] = 10;
			return bytes + 2;
		}

		private void EnsureCapacity(int size)
		{
			if (buffer.Count >= size)
			{
				return;
			}
			// Growth at least doubles. With 2048 bytes and a request for 3000, the new buffer
			// holds max(3000, 4096) = 4096 bytes.
			size = Math.Max(size, buffer.Count * 2);
			buffer = new ArraySegment<byte>(new byte[size]);
		}
	}
}
