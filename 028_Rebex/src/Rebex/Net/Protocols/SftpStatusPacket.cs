/*
 * A NAO.LN status reply made of the status code, the message and a trailing zero;
 * SftpSubsystem.SendOk builds the same layout by hand.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	internal class SftpStatusPacket : SftpPacket
	{
		private readonly OAO status;

		private readonly string message;

		public OAO Status => status;

		public string Message => message;

		public SftpStatusPacket(OAO status, string message)
			: base(NAO.LN)
		{
			this.status = status;
			this.message = message;
		}

		public override void Write(ZB writer)
		{
			writer.LN((int)status);
			writer.LN(message);
			writer.LN(0);
		}
	}
}
