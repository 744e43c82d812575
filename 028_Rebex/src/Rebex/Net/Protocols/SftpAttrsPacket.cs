/*
 * Wraps one SftpAttributes block as a NAO.RN packet, the reply to stat requests; Write emits only
 * the block, and SftpSubsystem.SendPacket writes the header.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	internal class SftpAttrsPacket : SftpPacket
	{
		private readonly SftpAttributes attributes;

		public SftpAttrsPacket(SftpAttributes attributes)
			: base(NAO.RN)
		{
			this.attributes = attributes;
		}

		public SftpAttrsPacket(ZB reader, int version)
			: base(NAO.RN)
		{
			attributes = new SftpAttributes(reader, version);
		}

		public override void Write(ZB writer)
		{
			attributes.Write(writer);
		}
	}
}
