using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Rebex.Mime
{
    /// <summary>
    /// NewLine stream normalizes all new ending characters (CR, CRLF and LF) to simple CRLF.
    /// </summary>
    internal abstract class NewLineStream : Stream
    {
        /// <summary>
        /// Holds the current line. _lastByte mirrors its last byte so a CR ending one Write can
        /// pair with an LF starting the next.
        /// </summary>
        private readonly MemoryStream _buffer = new MemoryStream();
        private readonly int _maxLineLength;
		private byte _lastByte;
        private bool _binary;

        /// <summary>
        /// Receives each line without its CRLF, or without its LF in text mode. terminated is false
        /// when a line is split at _maxLineLength or emitted by Close.
        /// </summary>
        protected abstract void ProcessLine(byte[] buffer, int offset, int count, bool terminated);

        /// <summary>
        /// Output stream is opened in binary mode.
        /// </summary>
        public bool IsBinary
        {
            get { return _binary; }
            set { _binary = value; }
        }

        public int MaxLineLength
        {
            get { return _maxLineLength; }
        }

        public NewLineStream(int maxLineLength)
        {
            // Accepts 74 to 262144; the parameterless constructor uses 65536.
            if (maxLineLength < 74 || maxLineLength > 262144)
                throw new ArgumentOutOfRangeException("maxLineLength");

            _maxLineLength = maxLineLength;
        }

        public NewLineStream()
            : this(65536)
        {
        }

        private void WriteBytes(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return;

            // Reaching the limit emits the line. With a limit of 74, 70 buffered and 10 incoming,
            // 4 bytes complete a 74-byte unterminated line and 6 start the next.
            if (count + _buffer.Length < _maxLineLength)
            {
                _buffer.Write(buffer, offset, count);
            }
            else
            {
                int firstPart = (_maxLineLength - (int)_buffer.Length);
                _buffer.Write(buffer, offset, firstPart);
                WriteLine(false);
                WriteBytes(buffer, offset + firstPart, count - firstPart);
            }
            _lastByte = buffer[offset + count - 1];
        }

		private void WriteLine(bool terminated)
		{
			ProcessLine(_buffer.GetBuffer(), 0, (int)_buffer.Length, terminated);
			_buffer.SetLength(0);
			// The buffer is empty now, so no CR is pending.
			_lastByte = 0;
		}

        public override void Write(byte[] buffer, int index, int count)
        {
            if (count <= 0)
                return;

			// CR at the end of the previous write followed by LF is a CRLF
			if (_lastByte == '\r' && buffer[index] == '\n' && _buffer.Length > 0)
			{
				// Drop the CR the previous write left in the buffer; the pair ends that line.
				_buffer.SetLength(_buffer.Length - 1);
				WriteLine(true);
				index++;
				count--;
			}

            int start = index;
            int end = index + count;
            while (start < end)
            {
				int next = start;
				while (buffer[next] != '\r')
				{
					if (buffer[next] == '\n')
					{
						// In binary mode a bare LF stays in the data and the line is reported
						// unterminated.
						if (!_binary)
						{
							WriteBytes(buffer, start, next - start);
							WriteLine(true);
						}
						else
						{
							WriteBytes(buffer, start, next - start + 1);
							WriteLine(false);
						}
						// move past terminator we just handled
						start = next + 1;
					}
					next++;

					if (next >= end)
					{
						// nothing found - write all and return
						WriteBytes(buffer, start, end - start);
						return;
					}
				}

				// we have CR - check what follows
				next++;
				// A trailing CR stays buffered until the next write shows whether an LF follows.
				if (next == end)
				{
					// we're at the end. leave it for the next write
					WriteBytes(buffer, start, (end - start));
					return;
				}

				// is it CRLF?
				if (buffer[next] == '\n')
				{
					// next - start - 1 stops just before the CR, so it is excluded from the line.
					WriteBytes(buffer, start, next - start - 1);
					WriteLine(true);
				}
				// CR followed by another CR in text mode
				else if (buffer[next] == '\r' && !_binary)
				{
					// write up to the CR and reevaluate what's left
					WriteBytes(buffer, start, next - start - 1);
					// The first CR is emitted neither as data nor as a line end.
					start = next; // continue from the second CR
					continue; // go around the outer loop again
				}
				else
				{
					// we have CR, followed by something else
					WriteBytes(buffer, start, next - start + 1);
				}

				start = next + 1;
			}
        }

        public override void Flush()
        {
        }

        public override void Close()
        {
            // A lone CR left at Close is dropped, and no line is emitted.
            if (_buffer.Length == 1 && _buffer.GetBuffer()[0] == '\r') // if there is one CR there no need for additional processing
                return;

			if (_buffer.Length > 0)
			{
            	this.WriteLine(false);
			}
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

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// MultipartBoundaryStream collects unknown boundaries into list.
    /// </summary>
    internal class BoundaryStream : NewLineStream
    {
        private readonly Hashtable _boundaries;
        private readonly ArrayList _list;

        public BoundaryStream()
        {
            _boundaries = new Hashtable();
            _list = new ArrayList();
        }

        public string[] GetBoundaries()
        {
            return (string[])_list.ToArray(typeof(string));
        }

        protected override void ProcessLine(byte[] buffer, int offset, int count, bool terminated)
        {
            // Only terminated lines longer than 3 bytes that start with "--" are candidates.
            if (!terminated || count <= 3 || buffer[offset] != '-' || buffer[offset + 1] != '-')
                return;

            // limit the length of the line taken into account
            if (count > 80)
                count = 80;

            // Strips the leading "--" and the last two bytes, so "--abc--" gives "abc". At most 76
            // characters are kept.
            count -= 2;

            // Encoding.Default is the system ANSI code page, so non-ASCII bytes decode differently
            // from machine to machine.
            string boundary = System.Text.Encoding.Default.GetString(buffer, offset + 2, count - 2);
            if (_boundaries.Contains(boundary))
                return;

            // The Hashtable value is only a presence marker. _list keeps the first-seen order that
            // GetBoundaries returns.
            _boundaries[boundary] = typeof(object);
            _list.Add(boundary);
        }
    }
}
