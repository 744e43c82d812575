/*
 * Reads CR LF terminated lines from a Channel through a fixed 2048-byte buffer, keeping any bytes
 * after the returned line for the next call. ReadLineAsync first checks leftover bytes, then reads
 * into the free tail and scans only the new bytes for a line feed. TakeLineFromBuffer decodes from
 * the buffer start and shifts the rest down. A null result means either end of stream, with
 * EndReached set, or a full buffer that holds no line.
 */
namespace rebex.fileserver.net
{
	using System;
	using System.Text;
	using System.Threading.Tasks;
	using System.Net.Sockets;

	internal class RecoverableChannelReader
	{
		private const int BUFFER_SIZE = 2048;

		private readonly Channel _channel;
		private readonly ArraySegment<byte> _buffer;
		private int _count;
		private Encoding _encoding;
		private bool _endReached;

		public Encoding Encoding
		{
			get { return this._encoding; }
			set { this._encoding = value; }
		}

		public bool EndReached
		{
			get { return this._endReached; }
			private set { this._endReached = value; }
		}

		public RecoverableChannelReader(Channel channel, Encoding encoding)
		{
			this._channel = channel;
			this.Encoding = encoding;
			this._buffer = new ArraySegment<byte>(new byte[BUFFER_SIZE]);
		}

		internal void DebugLogSignal(string line)
		{
			Debugger.Log(this._channel.IsLow, ResourceStrings.Get(9024), line);
		}

		public async Task<string> ReadLineAsync()
		{
			string line = null;
			if (this._count > 0)
				line = this.TakeLineFromBuffer(0, this._count);

			while (line == null)
			{
				// A line longer than the buffer can never complete, so null is returned without
				// setting EndReached.
				if (this._count >= BUFFER_SIZE)
					return null;

				int reqived = this._count;
				int count = await this._channel.ReadAsync(this._buffer.Slice(reqived)).ConfigureAwait(false);
				if (count == 0)
				{
					this.EndReached = true;
					return null;
				}
				this._count += count;
				line = this.TakeLineFromBuffer(reqived, count);
			}

			this.DebugLogSignal(line);
			return line;
		}

		private string TakeLineFromBuffer(int offset, int count)
		{
			int index = Array.IndexOf(this._buffer.Array, (byte)'\n', offset, count);
			// An LF at index 0, or one not preceded by CR, does not end a line.
			if (index <= 0 || this._buffer.Array[index - 1] != '\r')
				return null;

			string result = this._encoding.GetString(this._buffer.Array, 0, index - 1).Replace(ResourceStrings.Get(9032), ResourceStrings.Get(4864));

			index++; // skip LF

			// For example, with bytes A, B, CR, LF, C, D (count 6): LF is at 3, the line is AB,
			// index becomes 4, so C and D move to the front and count becomes 2.
			if (index < this._count)
			{
				this._count -= index;
				Array.Copy(this._buffer.Array, index, this._buffer.Array, 0, this._count);
			}
			else
			{
				this._count = 0;
			}

			return result;
		}
	}
}
