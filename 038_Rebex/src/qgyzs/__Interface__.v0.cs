/*
 * Declares the contracts used in this namespace: algorithm factories, buffer pools, segment
 * callbacks, signers, ASN.1 writing and encoding, symmetric ciphers and logging. It also declares
 * the enums and small structs they pass. No member has a body, so each contract here is only its
 * signature. Several enums do not name 0, so their default value is unnamed.
 */
namespace qgyzs
{
    using Rebex.Security.Cryptography;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Threading.Tasks;

    /// <summary>
    /// All four creators take the same data and parameters and differ only in the type they return.
    /// The second returns IUpdatableTransform, which is disposable.
    /// </summary>
    internal interface IAlgorithmFactory
    {
        akukc CreateFirst(byte[] data, qvzfl parameters);
        IUpdatableTransform CreateSecond(byte[] data, qvzfl parameters);
        qngzx CreateThird(byte[] data, qvzfl parameters);
        ebxcg CreateFourth(byte[] data, qvzfl parameters);
    }

    /// <summary>
    /// The parameter types keep the two kinds of rented item apart: an avahj&lt;T&gt; goes back
    /// through Return, and a bare array goes back through ReturnArray.
    /// </summary>
    internal interface IBufferPool<T>
    {
        avahj<T> Rent(int minimumLength);
        void Return(avahj<T> buffer);
        T[] RentArray(int minimumLength);
        void ReturnArray(T[] array);
    }

    /// <summary>
    /// SegmentHandler and SegmentCallback have the same signature but are distinct delegate types.
    /// One cannot be assigned to the other without wrapping, e.g. new
    /// SegmentCallback&lt;T&gt;(handler.Invoke).
    /// </summary>
    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);

    internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);

    internal delegate int SegmentCallback<T>(ArraySegment<T> segment);

    internal interface IIndexedCollection<T>
    {
        T this[int index] { get; }
        int Count { get; }
    }

    internal enum StateKind
    {
        Value0,
        Value1,
        Value2
    }

    internal enum ModeKind
    {
        Value0,
        Value1,
        Value2
    }

    /// <summary>
    /// Values start at 1, so default(OperationKind) is 0 and matches no member.
    /// </summary>
    internal enum OperationKind
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
        Value26 = 26,
        Value27 = 27
    }

    /// <summary>
    /// Declares -1, 1 and 2 but not 0, which is still the default.
    /// </summary>
    internal enum Polarity
    {
        ValueMinus1 = -1,
        Value1 = 1,
        Value2 = 2
    }

    internal enum StatusKind
    {
        Value0,
        Value1,
        Value2
    }

    internal interface IKeyCipher
    {
        bool Supports(kqykv key);
        byte[] Encrypt(byte[] data, kqykv key);
        byte[] Decrypt(byte[] data, kqykv key);
    }

    internal interface ILogSink
    {
        ceule Level { get; }
        void Write(ceule level, string area, string message);
        void Write(ceule level, string area, string message, byte[] buffer, int offset, int length);
    }

    internal interface IBlockProcessor
    {
        hehbu State { get; }
        void Process(byte[] buffer, int offset, int count, rxbrw context);
        int Read(byte[] buffer, int offset, int count);
        int Complete();
    }

    internal struct IntQuad
    {
        public int Item1;
        public int Item2;
        public int Item3;
        public int Item4;
    }

    /// <summary>
    /// The non-negative members equal the ASN.1 universal tag numbers of X.690, e.g. Sequence 16
    /// and Set 17. WriteHeader takes the constructed bit separately. In DER a constructed Sequence
    /// gets the identifier octet 0x20 | 16 = 0x30.
    /// </summary>
    internal enum Asn1Tag
    {
        SpecialMinus1 = -1,
        SpecialMinus4 = -4,
        SpecialMinus2 = -2,
        Integer = 2,
        Boolean = 1,
        SpecialMinus3 = -3,
        BitString = 3,
        OctetString = 4,
        Null = 5,
        ObjectIdentifier = 6,
        Enumerated = 10,
        T61String = 20,
        Ia5String = 22,
        UtcTime = 23,
        GeneralizedTime = 24,
        GraphicString = 25,
        VisibleString = 26,
        GeneralString = 27,
        UniversalString = 28,
        BmpString = 30,
        Utf8String = 12,
        Sequence = 16,
        Set = 17,
        PrintableString = 19
    }

    internal interface ISigner
    {
        byte[] Sign(byte[] data, yafah key);
        bool Verify(byte[] data, byte[] signature, yafah key);
    }

    /// <summary>
    /// Has the same Sign and Verify shape as ISigner plus Supports, so a caller can check a key
    /// before signing.
    /// </summary>
    internal interface ISignatureProvider
    {
        bool Supports(yafah key);
        byte[] Sign(byte[] data, yafah key);
        bool Verify(byte[] data, byte[] signature, yafah key);
    }

    internal interface IPropertyBag
    {
        object this[string key] { get; }
        ICollection<string> Keys { get; }
        ICollection<object> Values { get; }
        bool ContainsKey(string key);
        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }

    internal enum ByteKind : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2
    }

    internal interface INodeList : cxosq, IEnumerable<cxosq>, IEnumerable
    {
        cxosq GetFirst();
        tsyrp GetEnd();
        tsyrp GetStart();
        cxosq Head { get; }
    }

    /// <summary>
    /// WriteHeader and BeginNested both take the content length before the content, as DER
    /// definite-length encoding requires.
    /// </summary>
    internal interface IAsn1Writer
    {
        void WriteHeader(Asn1Tag tag, bool constructed, int length);
        IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
        void WriteBytes(byte[] buffer, int offset, int count);
        void End();
        void Write(kamsg value);
    }

    internal interface IEncoder
    {
        cbpkc Decode(byte[] data);
        byte[] Encode(cbpkc value);
    }

    /// <summary>
    /// Disposable, so hold instances in a using block. Update takes the slice of buffer that starts
    /// at offset and runs count bytes.
    /// </summary>
    internal interface IUpdatableTransform : fauuc, IDisposable
    {
        void Update(byte[] buffer, int offset, int count);
    }

    /// <summary>
    /// LegalKeySizes returns KeySizes ranges, each with MinSize, MaxSize and SkipSize in bits.
    /// </summary>
    internal interface ISymmetricAlgorithm
    {
        byte[] Key { get; set; }
        byte[] IV { get; set; }
        int KeySize { get; set; }
        ICryptoTransform CreateEncryptor();
        ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        ICryptoTransform CreateDecryptor();
        ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
        KeySizes[] LegalKeySizes { get; }
    }

    /// <summary>
    /// The composites are ORs of single bits: Bits0And5 = 1|32 = 33, Bits0And6And7 = 1|64|128 =
    /// 193, Bits2To4And10 = 4|8|16|1024 = 1052. Bits 11 to 14 have no name.
    /// </summary>
    [Flags]
    internal enum OptionFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit15 = 32768,
        Bits0And5 = 33,
        Bits0And6 = 65,
        Bits0And5And6 = 97,
        Bits0And6And7 = 193,
        Bits2To4And10 = 1052
    }
}
