/*
 * Two write-only streams convert Base64 while data is written through them. The decoder keeps only
 * Base64 alphabet characters in a 1024-char buffer, decodes each full buffer into the inner
 * stream, and pads and decodes the remainder on Close. The encoder groups input into 57-byte
 * blocks, writes each block as one 76-character Base64 line followed by CRLF, and encodes the
 * short final block on Close. Both streams close their inner stream when they are closed, and
 * Close must be called or the buffered tail is lost.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.Mime
{
	/// <summary>
	/// Base64 decoding stream is used for decoding Base64-encoded content.
	/// </summary>
	internal class Base64DecodingStream : Stream
	{
		private readonly Stream _inner;
		/// <summary>
		/// The size is a multiple of 4, so a full buffer always holds whole 4-char groups and needs
		/// no padding.
		/// </summary>
		private readonly char[] _buffer = new char[1024];
		private int _offset;

		public Base64DecodingStream(Stream inner)
		{
			if (inner == null)
				throw new ArgumentNullException("inner");
			_inner = inner;
		}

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
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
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

		public override void Close()
		{
			// Decodes the characters still buffered before closing; skipping this would drop the
			// last partial buffer.
			this.Process();
			_inner.Close();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				byte b = buffer[offset];
				offset++;
				count--;

				// Whitespace, line breaks, '!' and '=' are dropped, and so are any characters
				// outside the Base64 alphabet; the padding needed is rebuilt from the count in
				// Process.
				if (!IsIgnoredChar(b) && b != '=' && IsBase64Char(b))
				{
					_buffer[_offset] = (char)b;
					_offset++;

					// Only reached at exactly 1024 characters, so mid-stream decoding never adds
					// padding.
					if (_offset >= _buffer.Length)
						Process();
				}
			}
		}

		private void Process()
		{
			if (_offset == 0)
				return;

			// For 6 chars, 6 % 4 = 2 gives padding 2, yielding 8 chars; a multiple of 4 gives
			// padding 4, which means none is added.
			int padding = 4 - _offset % 4;
			if (padding < 4)
			{
				// One leftover char cannot form a valid group, so an extra 'M' is appended and the
				// group is then padded with two '=' characters; for 5 chars this gives 8.
				if (padding == 3)
				{
					_buffer[_offset] = 'M';
					_offset++;
					padding = 2;
				}

				for (int i = 0; i < padding; i++)
					_buffer[_offset + i] = '=';

				_offset += padding;
			}

			byte[] data;
			try
			{
				data = Convert.FromBase64CharArray(_buffer, 0, _offset);
			}
			catch (FormatException fe)
			{
				// Malformed input surfaces as a MimeException with parser-error status, keeping
				// the FormatException as the inner exception.
				throw new MimeException("Base64 decoding error.", MimeExceptionStatus.MessageParserError, fe);
			}

			_inner.Write(data, 0, data.Length);
			_offset = 0;
		}

		// character between sequences (CRLF - RFC2045 6.8, SP and TAB - RFC2234 3.3.5)
		private static bool IsIgnoredChar(byte c)
		{
			switch (c)
			{
				case (byte)'\r':
				case (byte)'\n':
				case (byte)' ':
				case (byte)'\t':
				case (byte)'!':
					return true;
				default:
					return false;
			}
		}

		private static bool IsBase64Char(byte c)
		{
			if (c == '+' || c == '/')
				return true;
			
			// base64 code characters
			if (c >= 'a' && c <= 'z')
				return true;
			if (c >= 'A' && c <= 'Z')
				return true;
			if (c >= '0' && c <= '9')
				return true;

			// unexpected character
			return false;
		}
	}

	/// <summary>
	/// Base64 encoding stream is used for encoding Base64-encoded content.
	/// </summary>
	internal class Base64EncodingStream : Stream
	{
		private readonly Stream _inner;
		private readonly byte[] _incoming;
		private int _incomingCount;
		public static readonly byte[] CRLF = { (byte)'\r', (byte)'\n' };
		private const int MAX_CHARACTER_COUNT = 76;

		public Base64EncodingStream(Stream inner)
		{
			if (inner == null)
				throw new ArgumentNullException("inner");
			_inner = inner;

			// 76 / 4 * 3 = 57 bytes, which encode to exactly 76 characters per output line.
			_incoming = new byte[MAX_CHARACTER_COUNT / 4 * 3];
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
			get { return _inner.CanWrite; }
		}

		public override long Length
		{
			get { return _inner.Length; }
		}

		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public override void Close()
		{
			// Writes the last partial block, possibly padded with '=', as a shorter final line.
			if (_incomingCount > 0)
				FlushIncoming();
			_inner.Close();
		}

		public override void Flush()
		{
			_inner.Flush();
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

		public override void Write(byte[] buffer, int offset, int count)
		{
			// First tops up a partially filled block. With 50 bytes held and 100 written, 7
			// complete it and it is flushed; of the 93 left, one 57-byte block is encoded directly
			// and 36 are kept.
			if (_incomingCount > 0)
			{
				int fill = _incoming.Length - _incomingCount;
				if (count < fill)
					fill = count;

				Array.Copy(buffer, offset, _incoming, _incomingCount, fill);
				_incomingCount += fill;
				offset += fill;
				count -= fill;

				if (_incomingCount != _incoming.Length)
					return;

				FlushIncoming();
			}

			// Whole blocks are encoded straight from the caller's buffer without copying into
			// _incoming.
			while (count >= _incoming.Length)
			{
				WriteEncoded(buffer, offset, _incoming.Length);
				offset += _incoming.Length;
				count -= _incoming.Length;
			}

			// A short remainder is saved here; _incomingCount is zero at this point, so copying
			// starts at 0.
			if (count > 0)
			{
				Array.Copy(buffer, offset, _incoming, 0, count);
				_incomingCount = count;
			}
		}

		private void FlushIncoming()
		{
			// The count is cleared before encoding, so the buffer counts as empty even if the
			// inner write throws.
			int z = _incomingCount;
			_incomingCount = 0;
			WriteEncoded(_incoming, 0, z);
		}

		private void WriteEncoded(byte[] buffer, int offset, int count)
		{
			string str = Convert.ToBase64String(buffer, offset, count);
			byte[] ascii = Encoding.ASCII.GetBytes(str);
			_inner.Write(ascii, 0, ascii.Length);
			// Each block becomes its own line, so every line except possibly the last holds 76
			// characters.
			_inner.Write(CRLF, 0, CRLF.Length);
		}
	}
}
