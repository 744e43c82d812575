/*
 * Byte record content types 20 to 23; zero is named Invalid.
 */
namespace ccwsx
{
	internal enum RecordContentType : byte
	{
		Invalid = 0,
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23
	}
}
