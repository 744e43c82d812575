using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// A status response with an error code and a message.
	/// </summary>
	internal class WFM : CFM
	{
		private readonly OFM m_errorCode;
		private readonly string m_message;
		public WFM(OFM errorCode, string message)
			: base(GFM.UD)
		{
			m_errorCode = errorCode;
			m_message = message;
		}

		public override void WritePacket(PX writer)
		{
			// The language tag is always sent empty.
			writer.UD((int)m_errorCode);
			writer.UD(m_message);
			// language tag is ignored completely
			writer.UD(0);
		}

		public OFM Code
		{
			get
			{
				return m_errorCode;
			}
		}

		public string Message
		{
			get
			{
				return m_message;
			}
		}
	}
}
