using System;
using System.IO;

namespace swhhl
{
	/// <summary>
	/// Write-only sink: Base64 text written to it is decoded, and the bytes are written to inner in
	/// chunks of up to 1024 characters.
	/// </summary>
	internal class dfqts : uhstr
	{
		private readonly Stream inner;
		private readonly bool closeInner;
		private readonly kgbsq<FormatException, Exception> errorTransform;
		private int bufferedCount;
		private readonly char[] charBuffer = new char[1024];

		public dfqts(Stream inner, bool closeInner, kgbsq<FormatException, Exception> errorTransform)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner");
			}
			this.inner = inner;
			this.closeInner = closeInner;
			this.errorTransform = errorTransform;
		}

		#region Stream

		public override void Flush()
		{
		}

		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long v)
		{
			throw new NotSupportedException();
		}

		protected override void kycwa()
		{
			// Remaining characters are decoded before inner is closed or flushed; otherwise the
			// final partial chunk would never reach it.
			DecodeBuffer();
			if (closeInner)
			{
				inner.Close();
			}
			else
			{
				inner.Flush();
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				byte ch = buffer[offset];
				offset++;
				count--;

				// skip whitespaces according to PEM specification 
				// (RFC 1421, Section 4.3.2.4 "Step 2: Conversion to Text":
				// "This encoding ignores all characters that are not part of the 65-character subset of the ISO 8859/1 repertoire, [...]"
				if (IsSkippable(ch))
				{
					continue;
				}

				// skip '='
				// (RFC 1421, Section 4.3.2.4 "Step 2: Conversion to Text":
				// "This encoding terminates with a special character, "=", signifying that the block is complete.
				// [...] After decoding, 6-bit groups are simply concatenated to yield the original block."
				if (ch == (byte)'=')
				{
					continue;
				}

				// check valid Base64 char
				if (!IsBase64Char(ch))
				{
					// Any other byte is dropped silently, so stray characters never raise an error
					// here.
					continue;
				}

				// add char to buffer
				charBuffer[bufferedCount] = (char)ch;
				bufferedCount++;

				// decode when buffer is full
				if (bufferedCount >= charBuffer.Length)
				{
					// 1024 is divisible by 4, so a full buffer decodes without padding.
					DecodeBuffer();
				}
			}
		}

		#endregion

		private void DecodeBuffer()
		{
			if (bufferedCount == 0)
			{
				return;
			}

			// Padding restores a multiple of 4. For example, 10 characters give 2, 11 give 1, and
			// 12 give 4, which means none.
			int paddingLength = 4 - (bufferedCount % 4);
			
			byte[] decoded;
			try
			{
				if (paddingLength < 4)
				{
					if (paddingLength == 3)
					{
						// Convert is documented to fail when the size of the input array is 1.
						// The array should never be of the length 1, because PEM is "base64 aligned"
						// (http://datatracker.ietf.org/doc/rfc2045/?include_text=1#section-6.8) and
						// RFC 1421 requires input blocks to have size of 3 bytes (Section 4.3.2.4,
						// Step 1).
						charBuffer[bufferedCount++] = 'M';
						// For example, 9 buffered characters become 10 with 'M' and then 12 with
						// two '='. At most 1023 characters are held here, and 1021 + 3 = 1024, so
						// the buffer always has room.
						paddingLength = 2;
					}
					for (int i = 0; i < paddingLength; i++)
					{
						charBuffer[bufferedCount + i] = '=';
					}
					bufferedCount += paddingLength;
				}

				decoded = Convert.FromBase64CharArray(charBuffer, 0, bufferedCount);
			}
			catch (FormatException e)
			{
				// Decoding errors can be mapped through errorTransform; without it, the original
				// FormatException is rethrown.
				throw errorTransform != null ? errorTransform.Invoke(e) : e;
			}
			inner.Write(decoded, 0, decoded.Length);
			// Reset only after inner.Write succeeds, so a failed decode or write leaves the
			// characters buffered.
			bufferedCount = 0;
		}

		private static bool IsSkippable(byte ch)
		{
			return ch == (byte)' ' || ch == (byte)'!' || ch == (byte)'\t' || ch == (byte)'\n' || ch == (byte)'\r';
		}

		private static bool IsBase64Char(byte ch)
		{
			return ch == (byte)'+' || ch == (byte)'/'
			       || (ch >= (byte)'a' && ch <= (byte)'z') || (ch >= (byte)'A' && ch <= (byte)'Z')
			       || (ch >= (byte)'0' && ch <= (byte)'9');
		}
	}
}
