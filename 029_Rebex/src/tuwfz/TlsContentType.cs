/*
 * TLS record content types as bytes, numbered 20 through 23 in order.
 */
namespace tuwfz
{
	internal enum TlsContentType : byte
	{
		ChangeCipherSpec = 20,
		Alert,
		Handshake,
		ApplicationData
	}
}
