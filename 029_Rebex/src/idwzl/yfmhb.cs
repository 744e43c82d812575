/*
 * Reads a received alert: the reader must report an rtcxf of exactly 2, otherwise
 * Tls13SyntaxException is thrown. The two bytes become level and description, and the alert's
 * source is ulvpf.
 */
using Rebex.Net.Tls13;

namespace idwzl
{
	internal class yfmhb
	{
		public virtual hmyfa fnwsh(apdrh bigEndianReader)
		{
			if (bigEndianReader == null)
			{
				throw new System.ArgumentNullException("bigEndianReader");
			}
			if (bigEndianReader.rtcxf != 2)
			{
				throw new Tls13SyntaxException("Unexpected alert size.");
			}
			whvgh level = (whvgh)bigEndianReader.xkfob();
			fjxam description = (fjxam)bigEndianReader.xkfob();
			return new hmyfa(level, description, qfqvb.ulvpf);
		}
	}
}
