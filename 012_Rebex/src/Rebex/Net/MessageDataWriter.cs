/*
 * Writes line chunks to a stream, dropping a leading dot at line start and ending each finished
 * line with CRLF. A chunk of a lone dot at line start sets TerminatorFound instead of being
 * written. Any later chunk sets DataAfterTerminator, and ResetTerminator clears only the
 * terminator flag.
 */
using System.IO;
namespace Rebex.Net
{
	internal class MessageDataWriter : global::Rebex.Mime.Util.BDT
	{
		private readonly global::System.IO.Stream output;

		private long bytesWritten;

		private bool terminatorFound;

		private bool dataAfterTerminator;

		private bool splitOnCarriageReturn;

		/// <summary>
		/// Starts true so the first chunk is checked for a leading dot; afterwards it holds the
		/// previous chunk's endOfLine flag.
		/// </summary>
		private bool atLineStart = true;

		public bool SplitOnCarriageReturn
		{
			get
			{
				return this.splitOnCarriageReturn;
			}
			set
			{
				this.splitOnCarriageReturn = value;
			}
		}

		public long BytesWritten
		{
			get
			{
				return this.bytesWritten;
			}
		}

		public bool TerminatorFound
		{
			get
			{
				return this.terminatorFound;
			}
		}

		public bool DataAfterTerminator
		{
			get
			{
				return this.dataAfterTerminator;
			}
		}

		public MessageDataWriter(global::System.IO.Stream stream)
		{
			this.output = stream;
		}

		public override void Close()
		{
			base.Close();
			this.output.Close();
		}

		public void ResetTerminator()
		{
			this.terminatorFound = false;
		}

		protected override void M(byte[] buffer, int offset, int count, bool endOfLine)
		{
			if (this.terminatorFound)
			{
				this.dataAfterTerminator = true;
			}
			if (this.splitOnCarriageReturn)
			{
				for (int i = 0; i < count; i++)
				{
					// Each CR ends a line: the bytes before it are written as a full line, the CR
					// is dropped, and scanning restarts on the rest; "ab\rcd" writes "ab" plus
					// CRLF, then continues with "cd".
					if (buffer[offset + i] == 13)
					{
						this.M(buffer, offset, i, true);
						i++;
						offset += i;
						count -= i;
						if (count == 0)
						{
							return;
						}
						i = -1;
					}
				}
			}
			if (this.atLineStart && count > 0 && buffer[offset] == 46)
			{
				if (count == 1)
				{
					// A lone dot at line start is only recorded as the terminator, never written.
					this.terminatorFound = true;
					this.dataAfterTerminator = false;
					this.atLineStart = endOfLine;
					return;
				}
				// Otherwise the leading dot is dropped, so "..x" is written as ".x".
				offset++;
				count--;
			}
			this.atLineStart = endOfLine;
			this.output.Write(buffer, offset, count);
			this.bytesWritten += (long)count;
			if (endOfLine)
			{
				// BytesWritten includes this added CRLF.
				this.output.WriteByte(13);
				this.output.WriteByte(10);
				this.bytesWritten += 2L;
			}
		}
	}
}
