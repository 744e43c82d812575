using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// Base of a SFTP packet sent by the server.
	/// </summary>
	internal abstract class CFM
	{
		private readonly GFM m_type;

		public abstract void WritePacket(PX writer);

		/// <summary>
		/// The type is the message type byte written ahead of the payload.
		/// </summary>
		public CFM(GFM type)
		{
			m_type = type;
		}

		public GFM Type
		{
			get
			{
				return m_type;
			}
		}
	}
}
