/*
 * Names SSH message kinds as byte codes, and because the values are set explicitly with gaps, they
 * cannot be derived by counting.
 */
namespace qbmws
{
	internal enum SshMessageKind : byte
	{
		/// <summary>
		/// Reserved takes zero, the default of an uninitialized SshMessageKind field.
		/// </summary>
		Reserved = 0,
		Disconnect = 10,
		Ignore = 20,
		Unimplemented = 22,
		Debug = 40,
		ServiceRequest = 42,
		ServiceAccept = 43,
		KexInit = 44,
		NewKeys = 45,
		KexDhInit = 46,
		KexDhReply = 47,
		KexDhGexRequest = 48,
		KexDhGexGroup = 49,
		KexDhGexInit = 50,
		KexDhGexReply = 51,
		KexEcdhInit = 70,
		KexEcdhReply = 71,
		UserAuthRequest = 80,
		UserAuthInfoRequest = 86,
		GlobalRequest = 90,
		ChannelOpen = 109,
		ChannelOpenConfirmation = 110,
		ChannelData = 112,
		ChannelExtendedData = 113,
		ChannelEof = 115,
		ChannelClose = 116,
		ChannelFailure = 120
	}
}
