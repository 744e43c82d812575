/*
 * Builds the SSH_FXP_INIT packet that opens an SFTP session by writing the type byte and then the
 * requested version as a 32-bit integer.
 */
using System;

namespace Rebex.Net.SftpCore
{
	internal class Init : AbstractPacket
	{
		private readonly uint version;

		public override void EncodeTo(PacketStream st)
		{
			WriteByte(st, (byte) PacketType.SSH_FXP_INIT);
			WriteUInt32(st, version);
		}

		public Init(int version)
		{
			this.version = (uint) version;
		}

		public override string ToString()
		{
			return String.Format("SSH_FXP_INIT ({0})", version);
		}
	}
}
