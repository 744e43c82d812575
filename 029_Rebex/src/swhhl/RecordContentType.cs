/*
 * TLS record header content-type bytes, numbered 20 to 23.
 */
namespace swhhl {
internal enum RecordContentType : byte {
	ChangeCipherSpec = 20,
	Alert = 21,
	Handshake = 22,
	ApplicationData = 23,
}
}
