/*
 * Sends text lines to a channel, each encoded and ended with CR LF, and logs them as they go.
 * Single lines are encoded into a reusable byte buffer and sent at once. Line batches are packed
 * into that buffer and sent whenever the next line might not fit. The buffer is replaced by a
 * larger one when one line's worst-case size exceeds it.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace qjcun
{
	internal class ResponseWriter
	{
		private const int DefaultBufferSize = 2048;

		private readonly lzopz _channel;
		private Encoding _encoding;
		private ArraySegment<byte> _buffer;

		public Encoding Encoding
		{
			get { return _encoding; }
			set { _encoding = value; }
		}

		public ResponseWriter(lzopz channel, Encoding encoding, ArraySegment<byte> buffer)
		{
			_channel = channel;
			Encoding = encoding;
			_buffer = buffer;
		}

		public ResponseWriter(lzopz channel, Encoding encoding)
			: this(channel, encoding, new ArraySegment<byte>(new byte[2048]))
		{ }

		internal void LogLine(string line)
		{
			zfefw.mnmtt(_channel.uiqnx, bt.cj(24225), line);
		}

		public async Task WriteFormattedLineAsync(string format, params object[] args)
		{
			await WriteLineAsync(mygms.mllcg(format, args)).ConfigureAwait(false);
		}

		public async Task WriteFormattedLineAsync(string format, object arg0)
		{
			await WriteLineAsync(mygms.norfg(format, arg0)).ConfigureAwait(false);
		}

		public async Task WriteFormattedLineAsync(string format, object arg0, object arg1)
		{
			await WriteLineAsync(mygms.sstqd(format, arg0, arg1)).ConfigureAwait(false);
		}

		public async Task WriteLineAsync(string line)
		{
			LogLine(line);
			await SendLineAsync(line).ConfigureAwait(false);
		}

		private async Task SendLineAsync(string line)
		{
			// Taking the maximum byte count for the text plus two characters makes room for the
			// worst-case encoding and the CR LF, so EncodeLine cannot write past the segment.
			int bytes = Encoding.GetMaxByteCount(line.Length + 2);
			if (bytes > _buffer.Count)
			{
				GrowBuffer(bytes);
			}
			int usedBytes = EncodeLine(line);
			await _channel.fmazc(zfefw.jurrr(_buffer, usedBytes)).ConfigureAwait(false);
		}

		public async Task WriteLinesAsync(yovvr lines, bool hideContent = false)
		{
			if (hideContent)
			{
				LogLine(bt.cj(24232));
			}

			int usedBytes = 0;

			foreach (string line in lines)
			{
				int bytes = Encoding.GetMaxByteCount(line.Length + 2);
				// With a 2048-byte buffer holding 2000 bytes, a line needing up to 100 bytes sends
				// those 2000 first and is then encoded at offset 0.
				if (usedBytes + bytes > _buffer.Count)
				{
					// Nothing is pending but the line alone is too large, so growing is the only
					// option.
					if (usedBytes == 0)
					{
						GrowBuffer(bytes);
					}
					else
					{
						await _channel.fmazc(zfefw.jurrr(_buffer, usedBytes)).ConfigureAwait(false);
						usedBytes = 0;
						if (bytes > _buffer.Count)
						{
							GrowBuffer(bytes);
						}
					}
				}

				// Each line is logged only when content is not hidden.
				if (!hideContent)
				{
					LogLine(line);
				}

				usedBytes += EncodeLine(line, usedBytes);
			}

			// This sends the last, partly filled batch.
			if (usedBytes > 0)
			{
				await _channel.fmazc(zfefw.jurrr(_buffer, usedBytes)).ConfigureAwait(false);
			}
		}

		private int EncodeLine(string line, int usedBytes = 0)
		{
			int num = Encoding.GetBytes(line, 0, line.Length, _buffer.Array, _buffer.Offset + usedBytes);
			// EncodeLine writes at offset usedBytes of the segment, and the terminator goes
			// right after the encoded text.
			_buffer.Array[_buffer.Offset + usedBytes + num] = 13;
			_buffer.Array[_buffer.Offset + usedBytes + num + 1] = 10;
			// The count includes both terminator bytes, which the caller adds to its write
			// position.
			return num + 2;
		}

		private void GrowBuffer(int minSize)
		{
			// Growth at least doubles the buffer, for example 2048 to 4096 for a 3000-byte need.
			// Old bytes are not copied, so growth only happens when nothing is waiting to be sent.
			minSize = Math.Max(minSize, _buffer.Count * 2);
			_buffer = new(new byte[minSize]);
		}
	}
}
