/*
 * Decodes Base64 text written to it and writes the resulting bytes to inner. Write keeps only
 * bytes in the Base64 alphabet, dropping '=', the bytes mjvis accepts and anything zvaxa rejects.
 * It gathers the kept bytes in a 1024-char buffer and decodes a full buffer at once. jemsa decodes
 * the remainder before closing or flushing inner.
 */
using System;
using System.IO;

namespace idwzl
{
	// Converts stream from Base64 (Encoding) to binary (Decoding) format. Can be used for writing purposes only.
	internal class wcbro : bvjkk
	{
		private readonly Stream inner;
		private readonly bool closeInner;
		/// <summary>
		/// Optional; when set, it maps a FormatException from decoding into the exception that is
		/// thrown instead.
		/// </summary>
		private readonly Func<FormatException, Exception> conversionException;
		private int charCount;
		private readonly char[] chars = new char[1024];

		public wcbro (System.IO.Stream inner, bool closeInner, Func<FormatException, Exception> conversionException)
		{
			if (inner == null)
				throw new ArgumentNullException ("inner");

			this.inner = inner;
			this.closeInner = closeInner;
			this.conversionException = conversionException;
		}

		public override void Flush ()
		{
			// output is written on close
		}

		#region unsupported stream functions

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
			get { throw new NotSupportedException (); }
		}

		public override long Position
		{
			get { throw new NotSupportedException (); }
			set { throw new NotSupportedException (); }
		}

		public override int Read (byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException ();
		}

		public override long Seek (long offset, SeekOrigin origin)
		{
			throw new NotSupportedException ();
		}

		public override void SetLength (long v)
		{
			throw new NotSupportedException ();
		}
		#endregion

		protected override void jemsa ()
		{
			FlushBufferToOutput ();

			if (this.closeInner)
				this.inner.Close ();
			else
				this.inner.Flush ();
		}

		public override void Write (byte[] buffer, int offset, int count)
		{
			// ignores ivalid characters
			for (; count > 0; count--, offset++)
			{
				var data = buffer [offset];

				// skip space, tab and newline
				if (mjvis (data))
					continue;

				// skip '=' padding
				if (data == (byte)'=')
					continue;

				// skip non-base64 characters
				if (!zvaxa (data))
					continue;

				this.chars [this.charCount] = (char)data;
				++this.charCount;

				// 1024 is a multiple of 4, so a full buffer decodes with no padding, e.g. 1024
				// characters into 768 bytes.
				if (this.charCount >= this.chars.Length)
					FlushBufferToOutput ();
			}
		}

		private void FlushBufferToOutput ()
		{
			// Not enough chars - return
			if (this.charCount == 0)
				return;

			// Fix padding
			int mod = 4 - this.charCount % 4;
			// mod is how many characters are missing to the next multiple of 4. With 6 chars, mod
			// is 2 and two '=' are added; with 5 chars, mod is 3, so 'M' is appended and then two
			// '=' make 8.
			if (mod < 4)
			{
				if (mod == 3) // add 1 char - 'M' 
				{
					this.chars [this.charCount] = 'M';
					++this.charCount;

					mod = 2;
				}

				for (var i = 0; i < mod; i++)
					this.chars [this.charCount + i] = '=';

				this.charCount += mod;
			}

			byte[] buff;

			try
			{
				buff = Convert.FromBase64CharArray (this.chars, 0, this.charCount);
			}
			catch (FormatException ex)
			{
				var exn = this.conversionException != null ? this.conversionException (ex) : ex;
				throw exn;
			}

			this.inner.Write (buff, 0, buff.Length);
			this.charCount = 0;
		}

		#region base64 chars
		// RFC 4648 says that only whitespace characters are allowed in Base64

		private static bool mjvis (byte p0)
		{
			// Returns true for space, '!', tab, CR and LF; Write skips every byte for which this
			// holds.
			switch (p0)
			{
				case (byte)' ': // space
				case (byte)'!':
				case (byte)'\t': // tab
				case (byte)'\r': // newline
				case (byte)'\n': // newline
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Accepts A-Z, a-z, 0-9, '+' and '/'.
		/// </summary>
		private static bool zvaxa (byte p0)
		{
			if (p0 == (byte)'+' || p0 == (byte)'/') return true;
			if (p0 >= (byte)'a' && p0 <= (byte)'z') return true;
			if (p0 >= (byte)'A' && p0 <= (byte)'Z') return true;
			if (p0 >= (byte)'0' && p0 <= (byte)'9') return true;

			// invalid character
			return false;
		}
		#endregion
	}
}
