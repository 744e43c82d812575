/*
 * TLS record content types, plus Invalid (0) for an unset type.
 */
namespace swhhl {
internal enum TlsContentType : byte {
	Invalid = 0,
	ChangeCipherSpec = 20,
	Alert = 21,
	Handshake = 22,
	ApplicationData = 23,
}
}
