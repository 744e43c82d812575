/*
 * Names ASN.1 universal tag numbers, plus four negative values outside the universal range.
 * Utf8String keeps its standard number 12 even though it is listed last.
 */
namespace tzguv;

internal enum Asn1Tag
{
    Custom4 = -4,
    Custom3 = -3,
    Custom2 = -2,
    Custom1 = -1,
    Boolean = 1,
    Integer = 2,
    BitString = 3,
    OctetString = 4,
    Null = 5,
    ObjectIdentifier = 6,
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
    Utf8String = 12
}
