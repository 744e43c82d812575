/*
 * Builds the version reply: the negotiated version, then extension name/value strings, which must
 * come in pairs; a null entry is written as an empty string.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// A SFTP <c>SSH_FXP_VERSION</c> response, protocol version and extension pairs.
	/// </summary>
	internal class TFM : CFM
	{
		private readonly int m_version;
		private readonly string[] m_extensionPairs;

		public TFM(int version, params string[] extensionPairs)
			: base(GFM.D)
		{
			m_version = version;
			// An odd count throws, since each name needs a value; e.g. three strings are rejected.
			if (extensionPairs.Length % 2 != 0)
				throw new ArgumentException("Invalid extensions", "extensions");
			m_extensionPairs = extensionPairs;
		}

		public TFM(PX reader)
			: base(GFM.D)
		{
			m_version = reader.CD();
		}

		public override void WritePacket(PX writer)
		{
			writer.UD(m_version);
			foreach (string item in m_extensionPairs)
			{
				if (item == null)
					writer.UD("");
				else
					writer.UD(item);
			}
		}

		public int Version
		{
			get
			{
				return m_version;
			}
		}
	}
}
