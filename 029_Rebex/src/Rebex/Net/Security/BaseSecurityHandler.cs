using System.Security.Cryptography;
using TlsProtocolVersion = global::Rebex.Networking.Internal.TlsProtocolVersion;

namespace Rebex.Net.Security
{
	/// <summary>
	/// Base class for handlers that create protected records.
	/// </summary>
	internal abstract class RecordHandler
	{
		/// <summary>
		/// Returns the total length of the record built in the buffer.
		/// </summary>
		public abstract int CreateRecord(byte[] buffer, int dataLen);

		public virtual ICryptoTransform Crypto
		{
			get { return null; }
		}

		public virtual void Dispose()
		{
		}

		protected RecordHandler()
		{
		}

		/// <summary>
		/// Handler that leaves records unprotected.
		/// </summary>
		public static readonly RecordHandler None = new NullRecordHandler();

		private class NullRecordHandler : RecordHandler
		{
			/// <summary>
			/// Unprotected records keep their length, and the buffer is not touched.
			/// </summary>
			public override int CreateRecord(byte[] buffer, int dataLen)
			{
				return dataLen;
			}
		}
	}

	/// <summary>
	/// Base class for handlers of records protected by a MAC.
	/// </summary>
	internal abstract class BaseSecurityHandler : RecordHandler
	{
		private IDataProtector m_macModule;
		private TlsProtocolVersion m_version;
		/// <summary>
		/// Sequence number as 8 big-endian bytes, starting at zero.
		/// </summary>
		private byte[] m_sequenceNumber = new byte[8];

		public BaseSecurityHandler(IDataProtector macModule, TlsProtocolVersion version)
		{
			m_macModule = macModule;
			m_version = version;
		}

		public TlsProtocolVersion Version
		{
			get { return m_version; }
		}

		/// <summary>
		/// Returns the live array, not a copy, so callers see later increments.
		/// </summary>
		public byte[] SequenceNumber
		{
			get { return m_sequenceNumber; }
		}

		/// <summary>
		/// Increments the record sequence number.
		/// </summary>
		public void NextRecord()
		{
			// Adds one with carry, starting at the last byte. Example: ...00 FF becomes ...01 00.
			// After all bytes reach 255 it wraps to zero.
			for (int i = 7; i >= 0; i--)
			{
				if (m_sequenceNumber[i] < 255)
				{
					m_sequenceNumber[i]++;
					return;
				}
				m_sequenceNumber[i] = 0;
			}
			System.Array.Clear(m_sequenceNumber, 0, 8);
		}

		/// <summary>
		/// Computes the MAC of the record using the current sequence number.
		/// </summary>
		public byte[] CreateMac(byte[] buffer, int offset, int length)
		{
			// State is reset for each record so no earlier input leaks into this MAC.
			m_macModule.Initialize();
			m_macModule.Update(m_sequenceNumber, 0, 8);
			if (m_version >= TlsProtocolVersion.Tls10)
			{
				m_macModule.Update(buffer, offset, length);
			}
			else
			{
				/* SSL 3.0 MAC leaves out the protocol version */
				m_macModule.Update(buffer, offset, 1);
				// Skips the two version bytes after the content type at offset.
				m_macModule.Update(buffer, offset + 3, length - 3);
			}
			return m_macModule.Finish();
		}

		public override void Dispose()
		{
			m_macModule.Dispose();
			base.Dispose();
		}
	}
}
