using System;
using System.IO;
using Rebex.Mime;

namespace avzmu
{
	/// <summary>
	/// Passes the message header through unchanged up to its blank line, then stops, so the caller
	/// can substitute a new header with ReplaceHeader before the rest is read.
	/// </summary>
	internal class HeaderReplacingStream : fdhzq
	{
		/// <summary>
		/// States 0 to 3 count progress through CR LF CR LF, 4 means the header has ended, 5 serves
		/// the new header plus leftover bytes, 6 reads straight from the base stream, and 7 means
		/// finished. Any non-matching byte resets the count to 0.
		/// </summary>
		private int state;
		private jonly pendingData;
		private const string UnexpectedStateMessage = "Unexpected stream state.";

		//
		// ctor
		//
		public HeaderReplacingStream(Stream baseStream)
			: base(baseStream, false)
		{
		}

		//
		// class Stream implementation
		//
		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			wlbge();

			int bytesRead, totalBytesRead = 0;

			switch (state)
			{
				case 0: // reading message header
				case 1:
				case 2:
				case 3:
					bytesRead = base.Read(buffer, offset, count);
					if (bytesRead == 0)
					{
						state = 7;
						return totalBytesRead;
					}
					for (int i = 0; i < bytesRead; i++)
					{
						totalBytesRead++;
						byte b = buffer[offset + i];
						if (b == '\r')
						{
							// CR of (CR LF CR LF)
							if (state == 0 || state == 2)
							{
								state++;
								continue;
							}
						}
						else if (b == '\n')
						{
							// LF of (CR LF CR LF)
							if (state == 1)
							{
								state++;
								continue;
							}
							else if (state == 3)
							{
								// end of header reached
								state = 4;
								// Example: for "A: b\r\n\r\nBody" read as 12 bytes, the final LF
								// is at i = 7. After ++i, 8 header bytes are returned and the 4
								// bytes "Body" are kept in pendingData.
								++i;

								// keep the data following the header
								pendingData = new jonly();
								pendingData.Write(buffer, offset + i, bytesRead - i);

								return totalBytesRead;
							}
						}

						// reset current state
						state = 0;
					}
					break;

				case 5: // reading replaced header and remaining data
					while (count > 0)
					{
						bytesRead = pendingData.Read(buffer, offset, count);
						if (bytesRead == 0)
						{
							// switch to reading directly from the base stream
							state = 6;
							pendingData = null;
							if (totalBytesRead == 0)
								goto case 6;
							return totalBytesRead;
						}
						totalBytesRead += bytesRead;
						offset += bytesRead;
						count -= bytesRead;
					}
					break;

				case 6: // reading remaining data from the base stream
					bytesRead = base.Read(buffer, offset, count);
					if (bytesRead == 0)
					{
						state = 7;
					}
					totalBytesRead += bytesRead;
					break;

				default:
					throw new InvalidOperationException(UnexpectedStateMessage);

				// While in state 4, each Read returns 0 until ReplaceHeader is called.
				case 4: // end of header
				case 7: // finished
					break;
			}

			return totalBytesRead;
		}


		//
		//
		//
		public void ReplaceHeader(MimeEntity entity)
		{
			// ReplaceHeader is valid only once the blank line has been found, because pendingData
			// exists only from that point.
			if (state != 4)
			{
				throw new InvalidOperationException(UnexpectedStateMessage);
			}

			// Works on a copy, so the caller's entity keeps its own options.
			entity = entity.Clone();

			entity.Options = unchecked((MimeOptions)0xC0000001L);

			jonly newStream = new jonly();

			entity.Save(newStream);

			// The bytes that followed the old header are passed on to the new stream before it is
			// rewound. This keeps the body after the saved header.
			pendingData.fkici(newStream);
			pendingData.SetLength(0);
			newStream.Position = 0;
			pendingData = newStream;
			state = 5;
		}

	} // class HeaderReplacingStream
} // namespace
