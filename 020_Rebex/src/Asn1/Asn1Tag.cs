using System;

namespace Asn1
{
    /// <summary>
    /// Universal tags.
    /// </summary>
    /// <remarks>
    /// See http://www.obj-sys.com/docs/per/CPERRef.html and ITU-T X.680.
    /// </remarks>
    internal enum Asn1Tag
        : int
    {
        /// <summary>
        /// The AnyString tag
        /// </summary>
        AnyString = -4,

        /// <summary>
        /// The AnyTime tag
        /// </summary>
        AnyTime = -3,

        /// <summary>
        /// The Unknown tag
        /// </summary>
        Unknown = -2,

        /// <summary>
        /// The Tagged tag
        /// </summary>
        Tagged = -1,

        /// <summary>
        /// The Boolean tag, equals to 0x1
        /// </summary>
        Boolean = 1,

        /// <summary>
        /// The Integer tag, equals to 0x2
        /// </summary>
        Integer = 2,

        /// <summary>
        /// The BitString tag, equals to 0x3
        /// </summary>
        BitString = 3,

        /// <summary>
        /// The OctetString tag, equals to 0x4
        /// </summary>
        OctetString = 4,

        /// <summary>
        /// The Null tag, equals to 0x5
        /// </summary>
        Null = 5,

        /// <summary>
        /// The Object Identifier tag, equals to 0x6.
        /// </summary>
        Oid = 6,

        /// <summary>
        /// The Enumerated tag, equals to 0xA (10)
        /// </summary>
        Enumerated = 10,

        /// <summary>
        /// The Sequence tag, equals to 0x10
        /// </summary>
        /// <remarks>
        /// The Sequence is composition of elements in a predefined order.
        /// </remarks>
        Sequence = 16,

        /// <summary>
        /// The Set tag, equals to 0x11
        /// </summary>
        /// <remarks>
        /// The Set is a collection of elements which may be in an order.
        /// </remarks>
        Set = 17,

        /// <summary>
        /// The PrintableString tag, equals to 0x13
        /// </summary>
        PrintableString = 19, // 0x13

        /// <summary>
        /// The T61String tag, equals to 0x14
        /// </summary>
        T61String = 20, // 0x14

        /// <summary>
        /// The IA5String tag, equals to 0x16
        /// </summary>
        IA5String = 22, // 0x16

        /// <summary>
        /// The UtcTime tag, equals to 0x17
        /// </summary>
        UtcTime = 23, // 0x17

        /// <summary>
        /// The GeneralizedTime tag, equals to 0x18
        /// </summary>
        GeneralizedTime = 24, // 0x18

        /// <summary>
        /// The GraphicString tag, equals to 0x19
        /// </summary>
        GraphicString = 25,

        /// <summary>
        /// The VisibleString tag, equals to 0x1A
        /// </summary>
        VisibleString = 26,

        /// <summary>
        /// The GeneralString tag, equals 0x1B
        /// </summary>
        GeneralString = 27,

        /// <summary>
        /// The UniversalString tag, equals to 0x1C
        /// </summary>
        UniversalString = 28,

        /// <summary>
        /// The BmpString tag, equals to 0x1E
        /// </summary>
        BmpString = 30, // 0x1E

        /// <summary>
        /// The Utf8String tag, equals to 0xC.
        /// </summary>
        Utf8String = 12, // 0xC
    }
}
