/*
 * ASN.1 universal tag numbers without class or constructed bits, so Sequence is 16, not its
 * encoded 0x30. The negative members are not ASN.1 tags.
 */
namespace ojdnq;

internal enum Asn1Tag
{
	Reserved4 = -4,
	Reserved3 = -3,
	Reserved2 = -2,
	Reserved1 = -1,
	Boolean = 1,
	Integer,
	BitString,
	OctetString,
	Null,
	ObjectIdentifier,
	Enumerated = 10,
	Sequence = 16,
	Set,
	PrintableString = 19,
	T61String,
	IA5String = 22,
	UtcTime,
	GeneralizedTime,
	GraphicString,
	VisibleString,
	GeneralString,
	UniversalString,
	BmpString = 30,
	/// <summary>
	/// Its explicit value leaves the implicit numbering above unchanged.
	/// </summary>
	Utf8String = 12
}
