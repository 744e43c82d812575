namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Defines attributes used for data representation required for encryption and decryption of messages.
	/// </summary>
	internal enum DataRepresentation
	{
		/// <summary>
		/// The values are fixed by SSPI and are passed straight to native calls, so they must not
		/// be renumbered.
		/// </summary>
		SECURITY_NATIVE_DREP = 0x00000010,
		SECURITY_NETWORK_DREP = 0x00000000
	}

	/// <summary>
	/// Both equals Inbound | Outbound.
	/// </summary>
	internal enum CredentialUse
	{
		Inbound = 0x00000001,
		Outbound = 0x00000002,
		Both = 0x00000003
	}
}
