using System;
using System.IO;

namespace avzmu
{
	/// <summary>
	/// Copies stream data and, when applyTransparency is set, doubles a dot that follows a line
	/// feed. The shifted-out tail byte is held in pushbackBuffer.
	/// </summary>
	internal class DotStuffingReader
	{
		/// <summary>
		/// pushbackBuffer fills from its end downward. pushbackPosition equal to its Length means
		/// it is empty.
		/// </summary>
		private int pushbackPosition, peekedByte;
		private readonly byte[] pushbackBuffer;
		private readonly Stream stream;
		private bool endOfStream, afterLineFeed;
		private readonly bool applyTransparency;

		//
		// while reading text, last two bytes are assigned to this var
		//
		private int lastBytes;

		//
		//
		//
		public bool IsFinished
		{
			get { return pushbackPosition >= pushbackBuffer.Length ? endOfStream : false; }
		}

		//
		// don't ever call this before EOD detection
		//
		public bool NeedsLineTerminator
		{
			get { return IsFinished && lastBytes != 0x0D0A; }
		}

		//
		// ctor
		//
		public DotStuffingReader(Stream str, bool applyTransparency)
		{
			stream = str;
			pushbackBuffer = new byte[4096];
			pushbackPosition = pushbackBuffer.Length;
			peekedByte = -1;
			this.applyTransparency = applyTransparency;
		}

		//
		//
		//
		public int Read(byte[] buffer, int offset, int count)
		{
			int totalBytesRead = 0;

			try
			{
				while (count > 0)
				{
					int bufferedBytes = 0; 

					// data in the internal buffer
					if (pushbackPosition < pushbackBuffer.Length)
					{
						bufferedBytes = Math.Min(pushbackBuffer.Length - pushbackPosition, count);
						Array.Copy(pushbackBuffer, pushbackPosition, buffer, offset, bufferedBytes);
						pushbackPosition += bufferedBytes;
					}

					// get the data from the saved first byte
					if (bufferedBytes < count && peekedByte >= 0)
					{
						buffer[offset + bufferedBytes] = (byte)peekedByte;
						peekedByte = -1;
						bufferedBytes++;
					}

					// read the remaining data from the stream
					if (bufferedBytes < count)
					{
						// The read is capped at the free pushback room. Each doubled dot pushes
						// one byte back, so this cap prevents the position from dropping below
						// zero.
						int bytesRead = Math.Min(count - bufferedBytes, pushbackPosition);

						bytesRead = stream.Read(buffer, offset + bufferedBytes, bytesRead);
						if (bufferedBytes == 0 && bytesRead == 0)
						{
							endOfStream = true;

							return totalBytesRead;
						}

						bufferedBytes += bytesRead;
					}

					if (applyTransparency)
					{
						for (int k = 0; k < bufferedBytes; k++)
						{
							byte current = buffer[offset + k];
							if (current == '\n')
							{
								afterLineFeed = true;
								continue;
							}

							if (current == '.')
							{
								if (afterLineFeed)
								{
									// remove the last byte of the buffer and save it
									byte lastBufByte = buffer[offset + bufferedBytes - 1];
									// Shifting right by one from k leaves the dot at k and a copy
									// at k+1. afterLineFeed is then cleared, so the copy is not
									// doubled again.
									Array.Copy(buffer, offset + k, buffer, offset + k + 1, bufferedBytes - k - 1);
									pushbackPosition--;
									pushbackBuffer[pushbackPosition] = lastBufByte;
								}
							}

							afterLineFeed = false;
						}
					}

					totalBytesRead += bufferedBytes;
					offset += bufferedBytes;
					count -= bufferedBytes;
				}


				// get the first byte from the stream to detect EOD
				//
				peekedByte = peekedByte >= 0 ? peekedByte : stream.ReadByte();
				if (peekedByte < 0)
				{
					endOfStream = true;
				}

				return totalBytesRead;
			}
			finally
			{
				if (totalBytesRead > 0)
				{
					if (totalBytesRead > 1)
					{
						// offset has already advanced past the data, so offset - 2 and offset - 1
						// are the last two bytes returned. Data ending in "\r\n" gives 0x0D0A, and
						// NeedsLineTerminator is then false.
						lastBytes = ((lastBytes & 0xFF) << 8) + buffer[offset - 2];
					}
					lastBytes = ((lastBytes & 0xFF) << 8) + buffer[offset - 1];
				}
			}
		}

	} // class DotStuffingReader
} // namespace
