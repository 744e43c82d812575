/*
 * Lists ASN.1 value types; the non-negative members use the universal tag numbers, while the
 * negative ones mark categories or cases that have no single tag.
 */
namespace Rebex.Security.Cryptography.Asn1
{
	internal enum Asn1Type
	{
		AnyString = -4,
		AnyTime = -3,
		Unknown = -2,
		Tagged = -1,
		Boolean = 1,
		Integer = 2,
		BitString = 3,
		OctetString = 4,
		Null = 5,
		Oid = 6,
		Enumerated = 10,
		Sequence = 16,
		Set = 17,
		PrintableString = 19,
		T61String = 20,
		IA5String = 22,
		UtcTime = 23,
		GeneralizedTime = 24,
		GraphicString = 25,
		VisibleString = 26,
		GeneralString = 27,
		UniversalString = 28,
		BmpString = 30,
		Utf8String = 12,
	}
}
