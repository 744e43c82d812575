using System;

#if ASYNC
#endif

namespace Rebex.Security.Cryptography.Pkcs
{
	internal enum Asn1Type : int
	{
		// constants are valid ASN.1 tags, except for those which are negative

		/// <summary>
		///  A pseudo-tag.
		/// </summary>
		AnyString = -4,		// pseudo
		AnyTime = -3,		// pseudo
		Unknown = -2,		// "don't care"
		/// <summary>
		///  A pseudo-tag.
		/// </summary>
		Tagged = -1,		// pseudo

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
