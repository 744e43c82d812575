/*
 * Log event kinds numbered 1 to 15 with no zero member, so default(TlsLogEventKind) has no name.
 */
namespace ccwsx
{
	internal enum TlsLogEventKind : int
	{
		ContentError = 1,
		AlertSent = 2,
		AlertReceived = 3,
		HandshakeDone = 4,
		HandshakeStart = 5,
		IncomingRecord = 6,
		OutgoingRecord = 7,
		SettingsUpdate = 8,
		CipherStates = 9,
		PacketBytes = 10,
		PacketBytesHex = 11,
		NameResolution = 12,
		IncomingData = 13,
		OutgoingData = 14,
		RawData = 15
	}
}
