/*
 * Base packet: stores the type byte that SendPacket writes before the subclass body.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	internal abstract class SftpPacket
	{
		private readonly NAO type;

		public NAO Type => type;

		public SftpPacket(NAO type)
		{
			this.type = type;
		}

		public abstract void Write(ZB writer);
	}
}
