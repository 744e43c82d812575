/*
 * Base class for streams that wrap data in a header, a transformed body and a footer; QBR and TBR
 * build on it. Subclasses supply the header and footer bytes and the Transform. In Read mode the
 * wrapped form is produced on demand from the plain inner stream. In Write mode the subclass
 * constructor writes the header through ProcessWrite, each Write transforms data into the inner
 * stream, and closing writes the footer. Header and footer are fetched only when first copied, so
 * a footer that depends on the whole body is built at the end.
 */
using System;
using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// General class for encryption data stream.
	/// </summary>
	internal abstract class XBR : RB
	{
		private Stream m_inner;

		private readonly OpenMode m_mode;

		private readonly byte[] m_buffer;

		private readonly bool m_leaveInnerOpen;

		private byte[] m_header;

		private byte[] m_footer;

		private int m_headerPosition;

		private int m_footerPosition;

		private Phase m_phase;

		/// <summary>
		/// This flag is false while a Write is running; a Write that throws leaves it false, and ZW
		/// then writes no footer.
		/// </summary>
		private bool m_writeCompleted;

		/// <summary>
		/// Makes ZW run its footer and close steps only once.
		/// </summary>
		private bool m_closed;

		protected abstract void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset);

		protected abstract byte[] GetHeader();

		protected abstract byte[] GetFooter();

		public XBR(Stream inner, OpenMode mode, bool leaveInnerOpen)
		{
			if (null == inner)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}
			switch (mode)
			{
			case OpenMode.Read:
			case OpenMode.Write:
				m_inner = inner;
				m_mode = mode;
				m_leaveInnerOpen = leaveInnerOpen;
				m_buffer = new byte[512];
				// Starts true so that closing a stream that never received a Write still writes
				// the footer.
				m_writeCompleted = true;
				break;
			default:
				throw QS.YY("mode", mode, "Specified mode is invalid.");
			}
		}

		private int CopyHeader(byte[] target, int targetOffset, int count)
		{
			if (m_header == null)
			{
				m_header = GetHeader();
			}
			// Copying starts from the saved position, so a header or footer larger than the
			// caller's buffer spans several calls.
			int n = Math.Min(m_header.Length - m_headerPosition, count);
			Array.Copy(m_header, m_headerPosition, target, targetOffset, n);
			m_headerPosition += n;
			return n;
		}

		private int CopyFooter(byte[] target, int targetOffset, int count)
		{
			if (m_footer == null)
			{
				m_footer = GetFooter();
			}
			int n = Math.Min(m_footer.Length - m_footerPosition, count);
			Array.Copy(m_footer, m_footerPosition, target, targetOffset, n);
			m_footerPosition += n;
			return n;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (OpenMode.Read != m_mode)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (null == buffer)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}
			if (0 > offset || offset > buffer.Length)
			{
				throw QS.YY("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (0 > count || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			if (0 == count)
			{
				return 0;
			}
			int n;
			int result = 0;
			while (0 < count)
			{
				switch (m_phase)
				{
				case Phase.Header:
					{
						n = CopyHeader(buffer, offset, count);
						offset += n;
						count -= n;
						result += n;
						if (m_headerPosition == m_header.Length)
						{
							m_phase = Phase.Data;
						}
						break;
					}

				case Phase.Data:
					n = Math.Min(m_buffer.Length, count);
					// The end of the inner stream decides where the body ends: a zero-byte read
					// switches to the footer.
					n = m_inner.Read(m_buffer, 0, n);
					if (0 < n)
					{
						Transform(m_buffer, 0, n, buffer, offset);
						offset += n;
						count -= n;
						result += n;
					}
					else
					{
						m_phase = Phase.Footer;
					}
					break;
				case Phase.Footer:
					n = CopyFooter(buffer, offset, count);
					offset += n;
					count -= n;
					result += n;
					if (m_footerPosition == m_footer.Length)
					{
						m_phase = Phase.Done;
					}
					break;
				// Once Done, Read returns what it has gathered, and 0 on every later call, which
				// marks the end of the stream.
				case Phase.Done:
					return result;
				}
			}
			return result;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (m_mode != OpenMode.Write)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			if (null == buffer)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}
			if (0 > offset || offset > buffer.Length)
			{
				throw QS.YY("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (0 > count || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			m_writeCompleted = false;
			while (0 < count)
			{
				int num = ProcessWrite(buffer, offset, count);
				offset += num;
				count -= num;
			}
			m_writeCompleted = true;
		}

		protected int ProcessWrite(byte[] buffer, int offset, int count)
		{
			int num = 0;
			switch (m_phase)
			{
			case Phase.Header:
				// The data arguments are ignored in this step, which is why the constructors pass
				// null with count 0; the header is copied into the buffer, written, and the phase
				// moves to Data.
				num = CopyHeader(m_buffer, 0, m_buffer.Length);
				m_inner.Write(m_buffer, 0, num);
				m_phase = Phase.Data;
				break;
			case Phase.Data:
				// Each Data step handles at most 512 bytes, and Write loops until the caller's
				// count is used up.
				num = Math.Min(count, m_buffer.Length);
				Transform(buffer, offset, num, m_buffer, 0);
				m_inner.Write(m_buffer, 0, num);
				offset += num;
				count -= num;
				break;
			case Phase.Footer:
				num = CopyFooter(m_buffer, 0, m_buffer.Length);
				m_inner.Write(m_buffer, 0, num);
				// After the footer the stream is Done, and any further write throws.
				m_phase = Phase.Done;
				break;
			case Phase.Done:
				throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}
			return num;
		}

		public override void Flush()
		{
			if (m_mode == OpenMode.Write)
			{
				m_inner.Flush();
			}
		}

		public override bool CanRead => OpenMode.Read == m_mode && m_inner.CanRead;

		public override bool CanSeek => false;

		public override bool CanWrite => OpenMode.Write == m_mode && m_inner.CanWrite;

		public override long Length => throw new NotSupportedException();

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

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		protected override void ZW()
		{
			if (!m_closed)
			{
				m_closed = true;
				// The footer is written only in Write mode and only if no Write was interrupted;
				// forcing the phase to Footer ends the body.
				if (CanWrite && m_writeCompleted)
				{
					m_phase = Phase.Footer;
					int num = ProcessWrite(m_buffer, 0, 0);
				}
				if (m_leaveInnerOpen)
				{
					// With leaveInnerOpen set, the inner stream is replaced by ABR.QA instead of
					// being closed.
					m_inner = ABR.QA;
				}
				else
				{
					m_inner.Close();
				}
			}
			base.ZW();
		}

		private enum Phase
		{
			Header = 0,
			Data = 1,
			Footer = 2,
			Done = 3,
		}
	}
}
