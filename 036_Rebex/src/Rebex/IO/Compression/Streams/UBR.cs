/*
 * Base class for streams that strip a header, transform a body of known length and check a footer;
 * LBR and OBR build on it. The total length given to the constructor covers the header, the body
 * and the footer. Subclasses supply the header and footer sizes, the per-chunk Transform, and the
 * checks. A Phase field moves through Header, Data, Footer and Done. In Read mode ReadChunk pulls
 * each part from the inner stream. In Write mode Write splits the caller's data into the same
 * parts and writes only the transformed body to the inner stream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// General class for decryption data stream.
	/// </summary>
	internal abstract class UBR : RB
	{
		private Stream m_inner;

		private readonly OpenMode m_mode;

		private readonly byte[] m_buffer;

		private readonly bool m_leaveInnerOpen;

		/// <summary>
		/// Bytes still expected; once the header is handled it counts only the body, e.g. a length
		/// of 1000 with an 18-byte header and a 10-byte footer leaves 972.
		/// </summary>
		private long m_remaining;

		private byte[] m_header;

		private byte[] m_footer;

		private int m_headerPosition;

		private int m_footerPosition;

		private Phase m_phase;

		protected abstract void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset);

		protected abstract int HeaderLength { get; }

		protected abstract int FooterLength { get; }

		protected abstract void CheckHeader(byte[] header, int offset, int count);

		protected abstract void CheckFooter(byte[] footer, int offset, int count);

		protected UBR(Stream inner, OpenMode mode, long length, bool leaveInnerOpen)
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
				m_remaining = length;
				// Body bytes pass through this 512-byte buffer, so each Data step handles at most
				// 512 bytes.
				m_buffer = new byte[512];
				break;
			default:
				throw QS.YY("mode", mode, "Specified mode is invalid.");
			}
		}

		protected void ReadExact(byte[] cryptoData, int offset, int count)
		{
			// If fewer than count bytes are reported, the header or footer is incomplete and a
			// CryptographicException is raised.
			int num = HM.B(m_inner, cryptoData, offset, count);
			if (num < count)
			{
				throw new CryptographicException("Not enough data within the encrypted stream.");
			}
		}

		private void ProcessHeader()
		{
			CheckHeader(m_header, 0, m_header.Length);
			m_phase = Phase.Data;
		}

		private void ProcessFooter()
		{
			CheckFooter(m_footer, 0, m_footer.Length);
			m_phase = Phase.Done;
		}

		private void ReadHeader()
		{
			m_header = new byte[HeaderLength];
			ReadExact(m_header, 0, m_header.Length);
			// Setting the position to the full length marks the header as complete, which is the
			// same test the Write path uses.
			m_headerPosition = m_header.Length;
		}

		private void ReadFooter()
		{
			m_footer = new byte[FooterLength];
			ReadExact(m_footer, 0, m_footer.Length);
			m_footerPosition = m_footer.Length;
		}

		private int AppendHeader(byte[] source, int sourceOffset, int count)
		{
			if (m_header == null)
			{
				m_header = new byte[HeaderLength];
			}
			// Only the missing part is copied, so a header split across several Write calls is
			// gathered piece by piece.
			int n = Math.Min(m_header.Length - m_headerPosition, count);
			Array.Copy(source, sourceOffset, m_header, m_headerPosition, n);
			m_headerPosition += n;
			return n;
		}

		private int AppendFooter(byte[] source, int sourceOffset, int count)
		{
			if (m_footer == null)
			{
				m_footer = new byte[FooterLength];
			}
			int n = Math.Min(m_footer.Length - m_footerPosition, count);
			Array.Copy(source, sourceOffset, m_footer, m_footerPosition, n);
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
			int num = 0;
			// A Header step returns 0 but advances the phase, so the loop keeps going. The loop
			// stops once count is used up or the footer has been checked, after which Read returns
			// 0.
			while (0 < count && m_phase != Phase.Done)
			{
				int num2 = ReadChunk(buffer, offset, count);
				offset += num2;
				count -= num2;
				num += num2;
			}
			return num;
		}

		protected int ReadChunk(byte[] buffer, int offset, int count)
		{
			int num = 0;
			switch (m_phase)
			{
			case Phase.Header:
				ReadHeader();
				ProcessHeader();
				// Header and footer are subtracted from the total together; if nothing is left,
				// the body is empty and the footer is read and checked at once.
				m_remaining -= HeaderLength + FooterLength;
				if (0 == m_remaining)
				{
					m_phase = Phase.Footer;
					ReadFooter();
					ProcessFooter();
				}
				break;
			case Phase.Data:
				// Example: with count 4096 and 300 bytes remaining, min(min(4096, 512), 300)
				// requests 300 bytes.
				num = (int)Math.Min(Math.Min(count, m_buffer.Length), m_remaining);
				num = m_inner.Read(m_buffer, 0, num);
				// The inner stream ending before the stated length means the data is truncated.
				if (0 >= num)
				{
					throw new CryptographicException("Not enough data within the encrypted stream.");
				}
				Transform(m_buffer, 0, num, buffer, offset);
				m_remaining -= num;
				// The footer is read and checked as soon as the last body byte arrives, so a MAC
				// mismatch surfaces within the same Read call.
				if (0 == m_remaining)
				{
					m_phase = Phase.Footer;
					ReadFooter();
					ProcessFooter();
				}
				break;
			case Phase.Footer:
				ReadFooter();
				ProcessFooter();
				break;
			case Phase.Done:
			default:
				break;
			}
			return num;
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
			if (0 == count)
			{
				return;
			}
			do
			{
				switch (m_phase)
				{
				case Phase.Header:
				{
					// In Write mode the caller supplies framed data: header bytes are collected,
					// checked and dropped, and only the transformed body reaches the inner stream.
					int num3 = AppendHeader(buffer, offset, count);
					offset += num3;
					count -= num3;
					if (m_headerPosition == m_header.Length)
					{
						ProcessHeader();
						m_remaining -= HeaderLength + FooterLength;
					}
					if (0 == m_remaining)
					{
						m_phase = Phase.Footer;
					}
					break;
				}
				case Phase.Data:
				{
					int num2 = (int)Math.Min(Math.Min(count, m_buffer.Length), m_remaining);
					Transform(buffer, offset, num2, m_buffer, 0);
					offset += num2;
					count -= num2;
					m_remaining -= num2;
					m_inner.Write(m_buffer, 0, num2);
					if (0 == m_remaining)
					{
						m_phase = Phase.Footer;
					}
					break;
				}
				case Phase.Footer:
				{
					int num = AppendFooter(buffer, offset, count);
					// offset is not advanced because the footer is the last part expected; any
					// bytes beyond it send the next pass to Done, which throws.
					count -= num;
					if (m_footerPosition == m_footer.Length)
					{
						ProcessFooter();
					}
					break;
				}
				case Phase.Done:
					throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
			while (0 < count);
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
			if (m_leaveInnerOpen)
			{
				// With leaveInnerOpen set, the inner stream is swapped for ABR.QA instead of being
				// closed.
				m_inner = ABR.QA;
			}
			else
			{
				m_inner.Close();
			}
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
