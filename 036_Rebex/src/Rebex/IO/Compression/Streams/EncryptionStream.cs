/*
 * Frames a stream's data as header bytes, transformed data and footer bytes, with subclasses
 * supplying the transform and the header and footer contents. In read mode Read serves the header,
 * then reads the inner stream in chunks of up to 512 bytes through TransformBlock, then serves the
 * footer once the inner stream reports end. In write mode Process writes the header first, then
 * transformed data, and closing writes the footer. A single _state value moving Header, Data,
 * Footer, Finished drives both modes, and header and footer bytes are fetched lazily on first use.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Abstract class for encryption of data in ZIP archive entry.
	/// </summary>
	internal abstract class EncryptionStream : WrapperStream
	{
		private readonly OpenMode _mode;
		/// <summary>
		/// Scratch buffer of 512 bytes: in read mode it holds raw inner bytes before
		/// transformation, in write mode it holds transformed, header or footer bytes before they
		/// reach the inner stream.
		/// </summary>
		private readonly byte[] _buffer;

		private byte[] _headerData;
		private byte[] _footerData;
		/// <summary>
		/// Bytes of header or footer already handed out, so a small Read resumes mid-header; e.g. a
		/// 12-byte header read with count 5 leaves 5 here and the next Read copies the remaining 7.
		/// </summary>
		private int _headerOffset;
		private int _footerOffset;

		private State _state;

		/// <summary>
		/// Cleared during each Write and set again only when it completes, so OnClosing can tell
		/// whether the last write threw.
		/// </summary>
		private bool _success = true;
		/// <summary>
		/// Ensures the footer logic in OnClosing runs at most once even if closing is triggered
		/// repeatedly.
		/// </summary>
		private bool _closed;

		/// <summary>
		/// Must produce exactly inputCount output bytes, because both Read and Process advance
		/// positions by the input length.
		/// </summary>
		protected abstract void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		protected abstract byte[] GetHeaderData();

		protected abstract byte[] GetFooterData();

		public EncryptionStream(Stream inner, OpenMode mode, bool leaveOpen)
			: base(inner, leaveOpen)
		{
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");

			if (mode < OpenMode.Read || mode > OpenMode.Write)
				throw Messages.CreateArgumentOutOfRangeException("mode", mode, "Specified mode is invalid.");

			_mode = mode;
			_buffer = new byte[512];

			_success = true;
		}

		/// <summary>
		/// Copies as much of the remaining header as count allows and advances _headerOffset;
		/// returns 0 once exhausted, which for an empty header happens on the first call.
		/// </summary>
		private int CopyHeaderData(byte[] buffer, int offset, int count)
		{
			if (_headerData == null)
				_headerData = GetHeaderData();

			int length = Math.Min(_headerData.Length - _headerOffset, count);
			Array.Copy(_headerData, _headerOffset, buffer, offset, length);
			_headerOffset += length;
			return length;
		}

		private int CopyFooterData(byte[] buffer, int offset, int count)
		{
			if (_footerData == null)
				_footerData = GetFooterData();

			int length = Math.Min(_footerData.Length - _footerOffset, count);
			Array.Copy(_footerData, _footerOffset, buffer, offset, length);
			_footerOffset += length;
			return length;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			CheckState();

			if (_mode != OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");

			if (offset < 0 || offset > buffer.Length)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Offset is outside the bounds of an array.");

			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			if (count == 0)
				return 0;

			// read data from this stream

			int length;
			int read = 0;

			// Loops through the states until count is filled or the footer is done, so one call
			// can return header, data and footer bytes together.
			while (count > 0)
			{
				switch (_state)
				{
					case State.Header:

						length = CopyHeaderData(buffer, offset, count);
						offset += length;
						count -= length;
						read += length;

						if (_headerOffset == _headerData.Length)
							_state = State.Data;

						break;

					case State.Data:

						length = Math.Min(_buffer.Length, count);
						length = base.Read(_buffer, 0, length);

						if (length > 0)
						{
							TransformBlock(_buffer, 0, length, buffer, offset);
							offset += length;
							count -= length;
							read += length;
						}
						else
						{
							// A zero-byte inner read marks end of data; the footer follows on the
							// next pass.
							_state = State.Footer;
						}

						break;

					case State.Footer:

						length = CopyFooterData(buffer, offset, count);
						offset += length;
						count -= length;
						read += length;

						if (_footerOffset == _footerData.Length)
							_state = State.Finished;

						break;

					// After Finished, a fresh Read returns 0.
					case State.Finished:
						return read;
				}
			}

			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			CheckState();

			if (_mode != OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");

			if (offset < 0 || offset > buffer.Length)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Offset is outside the bounds of an array.");

			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			// stays false if an exception is thrown while writing,
			// the footer is not written on close in that case
			_success = false;

			while (count > 0)
			{
				int length = Process(buffer, offset, count);
				offset += length;
				count -= length;
			}
		
			_success = true;
		}

		/// <summary>
		/// Performs one step of the write-side state machine: emit the header and switch to Data,
		/// transform and write up to 512 input bytes, emit the footer and switch to Finished, or
		/// refuse data after Finished.
		/// </summary>
		protected int Process(byte[] buffer, int offset, int count)
		{
			int length = 0;

			switch (_state)
			{
				case State.Header:

					length = CopyHeaderData(_buffer, 0, _buffer.Length);
					base.Write(_buffer, 0, length);
					
					_state = State.Data;

					break;

				case State.Data:

					length = Math.Min(count, _buffer.Length);
					// Input is transformed into the scratch buffer, so the caller's array is left
					// unchanged.
					TransformBlock(buffer, offset, length, _buffer, 0);
					base.Write(_buffer, 0, length);
					
					offset += length;
					count -= length;
					
					break;

				case State.Footer:

					length = CopyFooterData(_buffer, 0, _buffer.Length);
					base.Write(_buffer, 0, length);

					_state = State.Finished;

					break;

				case State.Finished:
					throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}

			return length;
		}

		public override void Flush()
		{
			CheckState();

			if (_mode == OpenMode.Write)
				base.Flush();

			// no buffers are used for the reading stream
		}

		public override bool CanRead
		{
			get { return base.CanRead && _mode == OpenMode.Read; }
		}

		public override bool CanSeek
		{
			get { CheckState(); return false; }
		}

		public override bool CanWrite
		{
			get { return base.CanWrite && _mode == OpenMode.Write; }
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

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes the footer before the inner stream is closed by forcing the Footer state; skipped
		/// in read mode and when the last Write threw.
		/// </summary>
		protected override void OnClosing()
		{
			if (!_closed)
			{
				_closed = true;

				if (CanWrite && _success)
				{
					_state = State.Footer;
					Process(_buffer, 0, 0);
				}
			}

			base.OnClosing();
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
