/*
 * Protects data as a record of a given content type with an optional secret and a write sequence
 * counter; the second overload adds an explicit protocol version.
 */
namespace swhhl {
internal interface IRecordProtector {
	psikz<jsuaa> Protect(urpyx<byte> data, TlsContentType contentType, vmlce<tpfvb> secret, IWriteSequenceCounter sequence);
	psikz<jsuaa> Protect(urpyx<byte> data, TlsContentType contentType, TlsProtocolVersion version, vmlce<tpfvb> secret, IWriteSequenceCounter sequence);
}
}
