using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_INIT message.
	/// </summary>
	internal class FxpInit : Packet
	{
		private readonly uint _version;

		/// <summary>
		/// Writes the variant-specific part of the packet.
		/// </summary>
		/// <param name="output">Output buffer.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// The init message carries no request ID: only the type byte and the version follow,
			// unlike the request messages below.
			Write(output, (byte)PacketType.Init);
			Write(output, _version);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpInit"/> class.
		/// </summary>
		/// <param name="version">Client SFTP version.</param>
		public FxpInit(int version)
		{
			// A negative version wraps to a large unsigned value, since the cast is unchecked by
			// default.
			_version = (uint)version;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_INIT ({0})", _version);
		}
	}
}
