/*
 * Wraps one attribute set as a reply whose body is just that set's own serialization, built from
 * values or parsed.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// A file metadata packet.
	/// </summary>
	internal class QFM : CFM
	{
		private readonly PFM m_attrs;

		public QFM(PFM attrs)
			: base(GFM.GD)
		{
			m_attrs = attrs;
		}

		public QFM(PX reader, int actualVersion)
			: base(GFM.GD)
		{
			m_attrs = new PFM(reader, actualVersion);
		}

		public override void WritePacket(PX writer)
		{
			m_attrs.WritePacket(writer);
		}
	}
}
