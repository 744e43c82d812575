/*
 * Writes a name reply as the entry count followed by each entry in list order; entries come from a
 * list, one entry, or are parsed per version.
 */
using System;
using System.Collections.Generic;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// A SFTP <c>SSH_FXP_NAME</c> server packet.
	/// </summary>
	internal class JFM : CFM
	{
		private readonly List<NFM> m_paths;

		public JFM(List<NFM> paths)
			: base(GFM.LD)
		{
			// The caller's list is stored, not copied; later additions are written too.
			m_paths = paths;
		}

		public JFM(NFM entry)
			: base(GFM.LD)
		{
			m_paths = new List<NFM>(1);
			m_paths.Add(entry);
		}

		public JFM(PX reader, int actualVersion)
			: base(GFM.LD)
		{
			int count = reader.CD();
			m_paths = new List<NFM>();

			for (int i = 0; i < count; i++)
			{
				NFM value = new NFM(reader, actualVersion);
				m_paths.Add(value);
			}
		}

		public override void WritePacket(PX writer)
		{
			writer.UD(m_paths.Count);
			for (int i = 0; i < m_paths.Count; i++)
			{
				m_paths[i].WritePacket(writer);
			}
		}
	}
}
