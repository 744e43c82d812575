/*
 * Decrypts a byte stream laid out as header, encrypted data and footer, with subclasses supplying
 * the header and footer lengths, the checks on them and the block transform. One state field walks
 * Header, Data, Footer, Finished in that order. The encrypted length counts all three parts and
 * shrinks as each is consumed, so it must equal the total stored size. In Read mode plaintext is
 * pulled from the inner stream. In Write mode ciphertext is pushed in, header and footer bytes are
 * held back, and only decrypted data reaches the inner stream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.IO;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Decryption filter able to decrypt specific encrypted-data structure.
	/// 'header' || 'encrypted data' || 'footer'
	/// This class performs no decompression, nor data verification.
	/// </summary>
	internal abstract class DecryptionStream : WrapperStream
	{
		/// <summary>
		/// Fixed at construction; Read and Write each reject the other mode, so one instance works
		/// in one direction only.
		/// </summary>
		private readonly OpenMode _mode;
		/// <summary>
		/// A 512-byte scratch buffer; every data step is capped at this size.
		/// </summary>
		private readonly byte[] _buffer;
		/// <summary>
		/// At first this counts the header and footer too; the header step subtracts both fixed
		/// lengths at once, leaving the data count, and when that reaches zero the footer is
		/// handled.
		/// </summary>
		private long _encryptedLength;
		private byte[] _headerData;
		private byte[] _footerData;
		/// <summary>
		/// Counts header or footer bytes gathered so far; the Read* methods set it to the full
		/// length, while the Fill* methods advance it one chunk at a time.
		/// </summary>
		private int _headerOffset;
		private int _footerOffset;
		/// <summary>
		/// Starts at Header, the enum's zero value, because no constructor assigns it.
		/// </summary>
		private State _state;
		
		/// <summary>
		/// The base advances input and output by the same count, so TransformBlock must turn
		/// inputCount bytes into exactly inputCount bytes; the two Process hooks get the whole
		/// header or footer and throw to reject it.
		/// </summary>
		protected abstract void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
		protected abstract int HeaderLength { get; }
		protected abstract int FooterLength { get; }
		protected abstract void ProcessHeaderData(byte[] buffer, int offset, int count);
		protected abstract void ProcessFooterData(byte[] buffer, int offset, int count);
		
		/// <summary>
		/// encryptedLength is not checked here; the subclasses compare it with HeaderLength +
		/// FooterLength.
		/// </summary>
		protected DecryptionStream(Stream inner, OpenMode mode, long encryptedLength, bool leaveOpen)
			: base(inner, leaveOpen)
		{
			if (inner == null) throw new ArgumentNullException("inner", "Stream cannot be null.");
			if (mode != OpenMode.Read && mode != OpenMode.Write) throw Messages.CreateArgumentOutOfRangeException("mode", mode, "Specified mode is invalid.");
			_mode = mode;
			_encryptedLength = encryptedLength;
			_buffer = new byte[512];
		}

		/// <summary>
		/// Turns a short read into a CryptographicException, so truncated input is reported like
		/// corrupt ciphertext rather than yielding a partial header or footer.
		/// </summary>
		protected void ReadFull(byte[] buffer, int offset, int count)
		{
			if (StreamHelper.TryReadFull(Inner, buffer, offset, count) < count)
				throw new CryptographicException("Not enough data within the encrypted stream.");
		}

		/// <summary>
		/// The state advances only after the subclass check returns, so a rejected header or footer
		/// leaves the state unchanged and the exception reaches the caller.
		/// </summary>
		private void ProcessHeaderData()
		{
			ProcessHeaderData(_headerData, 0, _headerData.Length);
			_state = State.Data;
		}

		private void ProcessFooterData()
		{
			ProcessFooterData(_footerData, 0, _footerData.Length);
			_state = State.Finished;
		}

		/// <summary>
		/// In Read mode the header and footer are fetched whole in one blocking call; Write mode
		/// uses the Fill methods because bytes arrive in caller-sized pieces.
		/// </summary>
		private void ReadHeaderData()
		{
			_headerData = new byte[HeaderLength];
			ReadFull(_headerData, 0, _headerData.Length);
			_headerOffset = _headerData.Length;
		}

		private void ReadFooterData()
		{
			_footerData = new byte[FooterLength];
			ReadFull(_footerData, 0, _footerData.Length);
			_footerOffset = _footerData.Length;
		}

		/// <summary>
		/// Copies only the bytes still missing and returns how many it took. For example, a 10-byte
		/// header with 4 bytes already held, given a 20-byte write, takes 6 and leaves 14 for the
		/// data state.
		/// </summary>
		private int FillHeaderData(byte[] buffer, int offset, int count)
		{
			if (_headerData == null)
				_headerData = new byte[HeaderLength];
			int c = Math.Min(_headerData.Length - _headerOffset, count);
			Array.Copy(buffer, offset, _headerData, _headerOffset, c);
			_headerOffset += c;
			return c;
		}

		private int FillFooterData(byte[] buffer, int offset, int count)
		{
			if (_footerData == null)
				_footerData = new byte[FooterLength];
			int c = Math.Min(_footerData.Length - _footerOffset, count);
			Array.Copy(buffer, offset, _footerData, _footerOffset, c);
			_footerOffset += c;
			return c;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			CheckState();
			if (_mode != OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");

			if (buffer == null) throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length) throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length) throw new ArgumentException("Count is outside the bounds of an array.", "count");

			int done = 0;
			// Loops until count is spent or the footer has been checked; once Finished, Read
			// returns 0, which callers see as end of stream.
			while (count > 0 && _state != State.Finished)
			{
				int c = Process(buffer, offset, count);
				offset += c;
				count -= c;
				done += c;
			}
			return done;
		}

		/// <summary>
		/// Transform inner stream to output buffer.
		/// </summary>
		/// <remarks>
		/// For 'Read' mode only.
		/// </remarks>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		protected int Process(byte[] buffer, int offset, int count)
		{
			int read = 0;
			switch (_state)
			{
				// The header step never touches the caller's buffer and returns 0, which lets
				// subclass constructors call Process(null, 0, 0) to read the header early.
				case State.Header:
					// read header to buffer
					ReadHeaderData();
					ProcessHeaderData();
					// Subtracting both fixed lengths leaves the data size; with no data at all,
					// the footer is read and verified at once.
					_encryptedLength -= HeaderLength + FooterLength;
					if (_encryptedLength == 0)
					{
						_state = State.Footer;
						ReadFooterData();
						ProcessFooterData();
					}
					break;

				case State.Data:
					// read data from the inner stream and decrypt it to the buffer
					read = (int)Math.Min(Math.Min(count, _buffer.Length), _encryptedLength);
					read = base.Read(_buffer, 0, read);
					// Without this throw, a zero-length read would leave count and state unchanged
					// and the loop in Read would spin forever.
					if (read <= 0) throw new CryptographicException("Not enough data within the encrypted stream.");

					// Decrypts straight into the caller's buffer at its current offset.
					TransformBlock(_buffer, 0, read, buffer, offset);
					_encryptedLength -= read;
					if (_encryptedLength == 0)
					{
						_state = State.Footer;
						ReadFooterData();
						ProcessFooterData();
					}
					break;

				case State.Footer:
					// read footer to buffer
					ReadFooterData();
					ProcessFooterData();
					break;
			}

			return read;
		}

		/// <summary>
		/// Transform buffer to output stream.
		/// </summary>
		/// <remarks>
		/// For 'Write' mode only.
		/// </remarks>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			CheckState();
			if (_mode != OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");

			if (buffer == null) throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length) throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length) throw new ArgumentException("Count is outside the bounds of an array.", "count");
			// Returns before the state is examined, so even a Finished stream accepts an empty
			// write.
			if (count == 0) return;

			while (count > 0)
			{
				int size;
				switch (_state)
				{
					case State.Header:
						// fill header data to the header buffer
						size = FillHeaderData(buffer, offset, count);
						offset += size;
						count -= size;
						if (_headerOffset == _headerData.Length)
						{
							ProcessHeaderData();
							_encryptedLength -= HeaderLength + FooterLength;
						}
						// Checked on every pass, but it becomes true after the header subtraction
						// only when the data part is empty.
						if (_encryptedLength == 0) _state = State.Footer;
						break;

					case State.Data:
						// encrypt all data from input buffer
						size = (int)Math.Min(Math.Min(count, _buffer.Length), _encryptedLength);
						TransformBlock(buffer, offset, size, _buffer, 0);
						offset += size;
						count -= size;
						_encryptedLength -= size;
						base.Write(_buffer, 0, size);
						if (_encryptedLength == 0) _state = State.Footer;
						break;

					case State.Footer:
						// fill footer data to footer buffer
						size = FillFooterData(buffer, offset, count);
						count -= size;
						if (_footerOffset == _footerData.Length)
						{
							ProcessFooterData();
						}
						break;

					// Data beyond the stated total length is refused.
					case State.Finished:
						throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
		}

		public override void Flush()
		{
			CheckState();
			// Only Write mode writes to the inner stream, so only that mode flushes it.
			if (_mode == OpenMode.Write) base.Flush();
		}
		
		public override bool CanRead { get { return base.CanRead && _mode == OpenMode.Read; } }
		/// <summary>
		/// Seeking, Length and Position are refused because the state machine only moves forward
		/// through the bytes.
		/// </summary>
		public override bool CanSeek { get { CheckState(); return false; } }
		public override bool CanWrite { get { return base.CanWrite && _mode == OpenMode.Write; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		private enum State
		{
			Header,
			Data,
			Footer,
			Finished
		}
	}
}
