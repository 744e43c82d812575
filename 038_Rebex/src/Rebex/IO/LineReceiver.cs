/*
 * Splits bytes written to this write-only stream into lines for the subclass's ProcessLine, which
 * learns whether each line ended with a terminator. Write finds CR and LF, Append gathers bytes
 * into the shared buffer, and Process hands the buffer over and clears it. An unfinished line,
 * even a trailing CR, waits across Write calls until closing.
 */
using System;
using System.IO;

namespace Rebex.IO
{
	/// <summary>
	/// Abstract line receiver implementing a <see cref="Stream"/> for convenience.
	/// </summary>
	abstract class LineReceiver : StreamExt
	{
		readonly MemoryStream _buffer = new MemoryStream();
		readonly int _maxLineLength;

		/// <summary>
		/// Constructor.
		/// </summary>
		public LineReceiver(int maxLineLength)
		{
			if (maxLineLength < 74 || maxLineLength > 0x1000000)
			{
				throw new ArgumentOutOfRangeException("maxLineLength");
			}

			_maxLineLength = maxLineLength;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public LineReceiver()
			: this(64 * 1024)
		{
		}

		/// <summary>
		/// Gets or sets whether input is binary.
		/// If binary, no <see cref="Environment.NewLine"/> processing is performed.
		/// </summary>
		public bool Binary
		{
			get { return _binary; }
			set { _binary = value; }
		}

		/// <summary>
		/// Last byte kept by Append, reset to 0 by Process, so Write can pair a CR ending one call
		/// with an LF starting the next.
		/// </summary>
		private byte _lastByte;
		private bool _binary;
		public int MaxLineLength
		{
			get { return _maxLineLength; }
		}


		void Append(byte[] buffer, int index, int count)
		{
			while (count > 0)
			{
				// Room left below _maxLineLength: with 74 and 70 buffered, 10 bytes give can=4, so
				// a 74-byte chunk goes out unterminated and six bytes stay.
				int can = _maxLineLength - (int)_buffer.Length;
				if (count < can)
				{
					// can write all data
					_buffer.Write(buffer, index, count);
					index += count;
					_lastByte = buffer[index - 1];
					break;
				}

				// write some of data, as line won't be longer
				_buffer.Write(buffer, index, can);

				Process(false);
				index += can;
				count -= can;
			}
		}

		private void Process(bool terminated)
		{
			ProcessLine(_buffer.GetBuffer(), 0, (int)_buffer.Length, terminated);
			_buffer.SetLength(0);
			_lastByte = 0;
		}
		protected abstract void ProcessLine(byte[] buffer, int offset, int count, bool terminated);

			


		public override void Write(byte[] buffer, int index, int count)
		{
			if (count <= 0)
			{
				return;
			}

			// A CR ending the previous Write plus an LF opening this one form CRLF, so the
			// buffered CR is dropped and the line is delivered as terminated.
			if (_lastByte == 13 && buffer[index] == 10)
			{
				_buffer.SetLength(_buffer.Length - 1);
				Process(true);
				index++;
				count--;
			}

			int end = index + count;

			int done = index;
			while (done < end)
			{
				int left = done;
				while (buffer[left] != 13)
				{
					if (buffer[left] == 10)
					{
						// Text mode strips the LF and marks the line terminated, while binary mode
						// keeps the LF in the data and reports it unterminated.
						if (!_binary)
						{
							Append(buffer, done, left - done);
							Process(true);
						}
						else
						{
							Append(buffer, done, left - done + 1);
							Process(false);
						}
						done = left + 1;
					}
					left++;
					if (left >= end)
					{
						Append(buffer, done, end - done);
						return;
					}
				}

				// Look past the CR; a CR at the very end stays buffered so the next Write can
				// match its LF.
				left++;
				if (left == end)
				{
					Append(buffer, done, end - done);
					return;
				}
				// For "ab" CR LF "cd", the CR at 2 meets the LF at 3, so "ab" goes out terminated
				// and "cd" waits for more data.
				if (buffer[left] == 10)
				{
					Append(buffer, done, left - done - 1);
					Process(true);
				}
				else if (buffer[left] == 13 && !_binary)
				{
					// In text mode the first of two CRs is dropped and scanning restarts at the
					// second.
					Append(buffer, done, left - done - 1);
					done = left;
					continue;
				}
				else
				{
					Append(buffer, done, left - done + 1);
				}

				done = left + 1;
			}
		}

		public override void Flush()
		{
			//nop
		}

		protected override void OnClosing()
		{
			// ignore residual data
			if (_buffer.Length == 1 && _buffer.GetBuffer()[0] == 13)
			{
				return;
			}

			// Leftover bytes reach ProcessLine as an unterminated line.
			if (_buffer.Length > 0)
			{
				Process(false);
			}
			_buffer.Close();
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
	}
}
