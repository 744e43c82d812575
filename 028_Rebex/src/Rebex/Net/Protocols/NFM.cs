using Rebex.IO;

namespace Rebex.Net.Protocols
{
	internal class NFM
	{
		private readonly int m_actualProtocol;

		private readonly string m_filename;
		private readonly string m_longName;

		private readonly PFM m_attributes;

		public NFM(string fullName, string longname, PFM attrs)
		{
			m_actualProtocol = attrs.Version;

			m_filename = fullName;
			m_longName = longname;

			m_attributes = attrs;
		}

		/// <summary>
		/// Creates an entry without attributes. WritePacket then writes an empty flags word, plus an unknown
		/// file type from v4 on.
		/// </summary>
		public NFM(int actualProtocol, string name)
		{
			m_actualProtocol = actualProtocol;
			m_filename = name;
			m_longName = name;
		}

		public NFM(PX reader, int actualProtocol)
		{
			m_actualProtocol = actualProtocol;

			m_filename = reader.ZD();
			if (m_actualProtocol < 4)
				m_longName = reader.ZD();
			m_attributes = new PFM(reader, actualProtocol);
		}

		public void WritePacket(PX writer)
		{
			writer.UD(m_filename);
			// The long name exists only below v4.
			if (m_actualProtocol < 4)
			{
				writer.UD(m_longName);
			}

			if (m_attributes != null)
			{
				m_attributes.WritePacket(writer);
			}
			else
			{
				writer.UD(0u);
				if (m_actualProtocol >= 4)
					writer.UD((byte)YFM.V);    // file type
			}
		}

		/// <summary>
		/// A size estimate used to batch directory replies. It counts characters, not encoded
		/// bytes, and adds a fixed 48 for attributes.
		/// </summary>
		public int PacketSize
		{
			get
			{
				// filename text
				int length = m_filename.Length;

				// long name for protocol < 4
				if (m_actualProtocol < 4)
					length += m_longName.Length;

				if (m_attributes != null)
					length += m_attributes.PacketSize;

				return length;
			}
		}
	}
}
