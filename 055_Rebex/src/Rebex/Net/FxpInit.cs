/*
 * Builds the SSH_FXP_INIT packet: the type byte, then the version as a big-endian 32-bit value.
 */
namespace Rebex.Net
{
	internal class FxpInit : Packet
	{
		readonly uint _version;

		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)Fxp.SSH_FXP_INIT);
			Write(output, _version);
		}

		public FxpInit(int version)
		{
			_version = (uint)version;
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_INIT ({0})", _version);
		}
	}
}
