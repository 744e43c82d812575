using System.IO;

namespace cSVAqj
{
	/// <exclude/>
	internal class jaVGs : crRsYYZ
	{
		private readonly Stream _inner;
		private bool _last;

		public jaVGs(Stream inner) 
		{
			_inner = inner;
		}

		public override void Close()
		{
			_last = true;
			base.Close();
			_inner.Close();
		}

		public override void Flush()
		{
			_inner.Flush();
		}

		protected override void ProcessLine(byte[] buffer, int offset, int count, bool terminated)
		{
			// Trimming happens only on a complete line, or on the final piece during Close. An
			// unterminated middle piece may continue in the next call.
			if (terminated || _last)
			{
				while (count > 0 && 
					(buffer[offset + count - 1] == (byte)'\t' ||
					buffer[offset + count - 1] == (byte)' ' ||
					buffer[offset + count - 1] == (byte)'='))
				{
					// remove trailing whitespaces which should not have been there and can occur when parsing
					// lines of a quoted-printable encoded message

					if (buffer[offset + count - 1] == (byte)'=')
					{
						// trailing '=' marks a soft break, drop it and stop trimming

						count--;
						// A soft break joins this line with the next one, so no CR-LF is written.
						terminated = false;
						break;
					}
					else
					{
						// remove trailing whitespace

						count--;
					}
				}
			}

			// there still might be some invalid encodings that are going to be skipped

			int sequenceStart = offset;

			// The loop stops two bytes early so that i+1 and i+2 stay in range. An '=' within the
			// last two bytes is passed through as is.
			for (int i = offset; i < offset + count - 2; i++)
			{
				// check for '='

				if (buffer[i] == (byte)'=')
				{
					// test hex characters

					int high = CkMqVUZ.cQOWwh(buffer[i + 1]);
					int low = CkMqVUZ.cQOWwh(buffer[i + 2]);

					// A sequence that is not valid hex is written out unchanged with the
					// surrounding bytes.
					if (high < 0 || low < 0)
					{
						// invalid characters, ignore
						continue;
					}

					// write out all the bytes since last match

					if (i > sequenceStart)
					{
						_inner.Write(buffer, sequenceStart, i - sequenceStart);
					}

					// write out the decoded character

					_inner.WriteByte((byte)(high * 16 + low));

					// restart (resume before next processed character)

					sequenceStart = i + 3;
					// Together with the loop increment, this skips both hex digits. For example,
					// "=41" yields the single byte 0x41.
					i += 2;
				}
			}

			// write out everything left

			_inner.Write(buffer, sequenceStart, offset + count - sequenceStart);

			// write out CR-LF manually (not present at the end of buffer)

			if (terminated)
			{
				// The line arrives without its terminator, so CR-LF is added back here.
				_inner.WriteByte((byte)'\r');
				_inner.WriteByte((byte)'\n');
			}
		}
	}
}
