/*
 * One-byte TLS record content types, 20 through 23. No member is 0.
 */
namespace pndmn {
    internal enum TlsContentType : byte{ChangeCipherSpec=20,Alert=21,Handshake=22,ApplicationData=23}
}
