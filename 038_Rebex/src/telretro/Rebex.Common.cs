/*
 * Declares shared building blocks for the rest of the program: string constants for dotted object
 * identifiers, numeric enums (many of them [Flags] bit sets with precomputed combinations), small
 * generic delegates, two plain structs, and interfaces for async I/O, binary parsing, key,
 * signature and AEAD crypto, logging and a node-based file system. None of the types here contains
 * a method body; every member is a constant, an enum value, a field or a signature that other code
 * implements or consumes. Types relate through inheritance and shared parameter types:
 * IFinishableTransform extends IStreamTransform, IDirectoryNode extends IFileSystemNode, and
 * IFileSystemAccess opens files with the FileOpenMode and FileAccessMode enums declared alongside
 * it. Flag enums are combined with bitwise OR, and several declare named combinations whose values
 * are sums of their single-bit members.
 */
namespace telretro
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using Rebex;
    using Rebex.IO;
    using Rebex.IO.FileSystem;
    using Rebex.Security.Authentication;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Cryptography.Pkcs;

    /// <summary>
    /// Holds dotted-decimal object identifiers as string constants. They are plain strings, so two
    /// names with equal text are interchangeable in any equality test, and a change to one value
    /// changes every comparison that uses that name.
    /// </summary>
    internal static class ObjectIdentifiers
    {
        /// <summary>
        /// Triple DES encryption algorithm in CBC mode.
        /// </summary>
        public const string TripleDesCbc = "1.2.840.113549.3.7";
        /// <summary>
        /// DES encryption algorithm in CBC mode.
        /// </summary>
        public const string DesCbc = "1.3.14.3.2.7";
        /// <summary>
        /// RC2 CBC encryption algorithm.
        /// </summary>
        public const string Rc2Cbc = "1.2.840.113549.3.2";
        /// <summary>
        /// RC4 encryption algorithm.
        /// </summary>
        public const string Rc4 = "1.2.840.113549.3.4";
        /// <summary>
        /// DSA public key algorithm.
        /// </summary>
        public const string Dsa = "1.2.840.10040.4.1";
        /// <summary>
        /// DSA with SHA-1 signature algorithm.
        /// </summary>
        public const string DsaWithSha1 = "1.2.840.10040.4.3";
        /// <summary>
        /// MD4 message digest algorithm.
        /// </summary>
        public const string Md4 = "1.2.840.113549.2.4";
        /// <summary>
        /// MD5 message digest algorithm.
        /// </summary>
        public const string Md5 = "1.2.840.113549.2.5";
        /// <summary>
        /// SHA-1 message digest algorithm.
        /// </summary>
        public const string Sha1 = "1.3.14.3.2.26";
        /// <summary>
        /// HMAC with SHA-1.
        /// </summary>
        public const string HmacSha1 = "1.2.840.113549.2.7";
        /// <summary>
        /// HMAC with SHA-224.
        /// </summary>
        public const string HmacSha224 = "1.2.840.113549.2.8";
        /// <summary>
        /// HMAC with SHA-256.
        /// </summary>
        public const string HmacSha256 = "1.2.840.113549.2.9";
        /// <summary>
        /// HMAC with SHA-384.
        /// </summary>
        public const string HmacSha384 = "1.2.840.113549.2.10";
        /// <summary>
        /// HMAC with SHA-512.
        /// </summary>
        public const string HmacSha512 = "1.2.840.113549.2.11";
        /// <summary>
        /// SHA-224 message digest algorithm.
        /// </summary>
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";
        /// <summary>
        /// SHA-256 message digest algorithm.
        /// </summary>
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        /// <summary>
        /// SHA-384 message digest algorithm.
        /// </summary>
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";
        /// <summary>
        /// SHA-512 message digest algorithm.
        /// </summary>
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";
        /// <summary>
        /// These three sit under the private-enterprise arc 1.3.6.1.4.1, not under a standards arc
        /// like most identifiers here; 84.1 and 84.2 share the parent 84.
        /// </summary>
        public const string PrivateAlgorithm42_1 = "1.3.6.1.4.1.51682.42.1";
        public const string PrivateAlgorithm84_1 = "1.3.6.1.4.1.51682.84.1";
        public const string PrivateAlgorithm84_2 = "1.3.6.1.4.1.51682.84.2";
        /// <summary>
        /// PKCS#1 RSA encryption.
        /// </summary>
        public const string Rsa = "1.2.840.113549.1.1.1";
        /// <summary>
        /// PKCS#1 MD2 with RSA signature algorithm.
        /// </summary>
        public const string Md2WithRsa = "1.2.840.113549.1.1.2";
        /// <summary>
        /// PKCS#1 MD4 with RSA signature algorithm.
        /// </summary>
        public const string Md4WithRsa = "1.2.840.113549.1.1.3";
        /// <summary>
        /// PKCS#1 MD5 with RSA signature algorithm.
        /// </summary>
        public const string Md5WithRsa = "1.2.840.113549.1.1.4";
        /// <summary>
        /// PKCS#1 SHA-1 with RSA signature algorithm.
        /// </summary>
        public const string Sha1WithRsa = "1.2.840.113549.1.1.5";
        /// <summary>
        /// PKCS#1 RSASSA-PSS signature algorithm.
        /// </summary>
        public const string RsaPss = "1.2.840.113549.1.1.10";
        /// <summary>
        /// PKCS#1 RSAES-OAEP encryption algorithm.
        /// </summary>
        public const string RsaOaep = "1.2.840.113549.1.1.7";
        /// <summary>
        /// RSASSA-PSS with SHAKE128 signature algorithm.
        /// </summary>
        public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";
        /// <summary>
        /// RSASSA-PSS with SHAKE256 signature algorithm.
        /// </summary>
        public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";
        /// <summary>
        /// PKCS#1 SHA-256 with RSA signature algorithm.
        /// </summary>
        public const string Sha256WithRsa = "1.2.840.113549.1.1.11";
        /// <summary>
        /// PKCS#1 SHA-384 with RSA signature algorithm.
        /// </summary>
        public const string Sha384WithRsa = "1.2.840.113549.1.1.12";
        /// <summary>
        /// PKCS#1 SHA-512 with RSA signature algorithm.
        /// </summary>
        public const string Sha512WithRsa = "1.2.840.113549.1.1.13";
        /// <summary>
        /// PKCS#1 SHA-224 with RSA signature algorithm.
        /// </summary>
        public const string Sha224WithRsa = "1.2.840.113549.1.1.14";
        /// <summary>
        /// Ed25519 curve used by OpenPGP.
        /// </summary>
        public const string OpenPgpEd25519 = "1.3.6.1.4.1.11591.15.1";
        /// <summary>
        /// X25519
        /// </summary>
        public const string X25519 = "1.3.101.110";
        /// <summary>
        /// Ed25519
        /// </summary>
        public const string Ed25519 = "1.3.101.112";
        /// <summary>
        /// Ed448
        /// </summary>
        public const string Ed448 = "1.3.101.113";
        /// <summary>
        /// ANSI X9.62 'ECDSA with SHA1 Signature' object identifier.
        /// </summary>
        public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
        /// <summary>
        /// ANSI X9.62 'ECDSA with SHA224 Signature' object identifier.
        /// </summary>
        public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
        /// <summary>
        /// ANSI X9.62 'ECDSA with SHA256 Signature' object identifier.
        /// </summary>
        public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
        /// <summary>
        /// ANSI X9.62 'ECDSA with SHA384 Signature' object identifier.
        /// </summary>
        public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
        /// <summary>
        /// ANSI X9.62 'ECDSA with SHA512 Signature' object identifier.
        /// </summary>
        public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
        /// <summary>
        /// ECDSA with SHAKE128 signature algorithm.
        /// </summary>
        public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";
        /// <summary>
        /// ECDSA with SHAKE256 signature algorithm.
        /// </summary>
        public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";
        /// <summary>
        /// In the usual encoding this identifies only the key type of an elliptic-curve public key;
        /// the curve is named separately by one of the curve identifiers such as NistP256 or
        /// BrainpoolP256r1.
        /// </summary>
        public const string EcPublicKey = "1.2.840.10045.2.1";
        /// <summary>
        /// All six AES identifiers share the arc 2.16.840.1.101.3.4.1, and the last number encodes
        /// size and mode: the 128-bit ones end in 2 (CBC) and 6 (GCM), and the 192- and 256-bit
        /// ones add 20 and 40, giving 22/26 and 42/46.
        /// </summary>
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
        public const string BotanAlgorithm3 = "1.3.6.1.4.1.25258.3.3";
        public const string BotanAlgorithm3_2_5 = "1.3.6.1.4.1.25258.3.2.5";
        public const string BotanAlgorithm102 = "1.3.6.1.4.1.25258.3.102";
        /// <summary>
        /// The four Blowfish identifiers differ only in the last number, 1 through 4, one per block
        /// mode.
        /// </summary>
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
        /// <summary>
        /// ML-KEM identifiers end in 4.4.1 to 4.4.3 and ML-DSA identifiers in 4.3.17 to 4.3.19,
        /// both under the same arc as the SHA-2 and AES identifiers above.
        /// </summary>
        public const string MLKem512 = "2.16.840.1.101.3.4.4.1";
        public const string MLKem768 = "2.16.840.1.101.3.4.4.2";
        public const string MLKem1024 = "2.16.840.1.101.3.4.4.3";
        public const string MLDsa44 = "2.16.840.1.101.3.4.3.17";
        public const string MLDsa65 = "2.16.840.1.101.3.4.3.18";
        public const string MLDsa87 = "2.16.840.1.101.3.4.3.19";
        /// <summary>
        /// NistP256 and Secp256r1 hold the same string, as do NistP384/Secp384r1 and
        /// NistP521/Secp521r1, so both names match the same parsed identifier, and a switch cannot
        /// list both names of a pair as separate case labels because C# rejects duplicate case
        /// constants.
        /// </summary>
        public const string NistP256 = "1.2.840.10045.3.1.7";
        public const string NistP384 = "1.3.132.0.34";
        public const string NistP521 = "1.3.132.0.35";
        public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
        public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
        public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";
        public const string Secp256k1 = "1.3.132.0.10";
        public const string Secp256r1 = "1.2.840.10045.3.1.7";
        public const string Secp384r1 = "1.3.132.0.34";
        public const string Secp521r1 = "1.3.132.0.35";
        /// <summary>
        /// PKCS#1 MGF1 mask generation function.
        /// </summary>
        public const string Mgf1 = "1.2.840.113549.1.1.8";
        /// <summary>
        /// PKCS#1 PSpecified source function.
        /// </summary>
        public const string PSpecified = "1.2.840.113549.1.1.9";
        /// <summary>
        /// PKCS#9 content type attribute.
        /// </summary>
        public const string ContentType = "1.2.840.113549.1.9.3";
        public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
        /// <summary>
        /// The password-based identifiers come from two arcs: the first four end under
        /// 1.2.840.113549.1.5, the rest under 1.2.840.113549.1.12.1, where the three-key Triple DES
        /// variant is .3 and the two-key variant is .4, listed below out of numeric order.
        /// </summary>
        public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
        public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
        public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
        public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
        public const string PbeWithShaAnd128BitRc4 = "1.2.840.113549.1.12.1.1";
        public const string PbeWithShaAnd40BitRc4 = "1.2.840.113549.1.12.1.2";
        public const string PbeWithShaAnd128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
        public const string PbeWithShaAnd40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
        public const string PbeWithShaAnd3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
        public const string PbeWithShaAnd2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
        /// <summary>
        /// X509v3 - Extended Key Usage
        /// </summary>
        public const string ExtendedKeyUsage = "2.5.29.37";
    }


    /// <summary>
    /// The first eight flags fill one byte with DigitalSignature at its top bit (128) down to
    /// EncipherOnly at its lowest (1), and DecipherOnly is the top bit of the next byte (32768).
    /// Combining DigitalSignature and KeyEncipherment gives 160, and testing a value with &amp;
    /// isolates single usages.
    /// </summary>
    [Flags]
    internal enum KeyUsageFlags : int
    {
        DigitalSignature = 128,
        NonRepudiation = 64,
        KeyEncipherment = 32,
        DataEncipherment = 16,
        KeyAgreement = 8,
        KeyCertSign = 4,
        CrlSign = 2,
        EncipherOnly = 1,
        DecipherOnly = 32768,
    }

    /// <summary>
    /// The positive values are the ASN.1 universal tag numbers, so a tag byte's number can be cast
    /// straight to this enum. Utf8String (12) is declared last, but only the value matters for
    /// comparisons and switches.
    /// </summary>
    internal enum Asn1Tag : int
    {
        /// <summary>
        /// The four negative members lie outside the range of real tag numbers, which start at
        /// zero, so they can never collide with a tag read from encoded data.
        /// </summary>
        Special4 = -4,
        Special3 = -3,
        Special2 = -2,
        Special1 = -1,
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
        Utf8String = 12,
    }


    /// <summary>
    /// Has the same signature as SegmentCallback below, but the two are distinct delegate types; an
    /// instance of one cannot be assigned to the other without wrapping it.
    /// </summary>
    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);


    /// <summary>
    /// Underlying type is byte, so a value fits in a single byte field; default(ByteState) is Zero.
    /// </summary>
    internal enum ByteState : byte
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }

    /// <summary>
    /// Unknown is -1 and there are no members for 4 or above 6, so a cast from an arbitrary int can
    /// yield an unnamed value that a switch over the named members would not match.
    /// </summary>
    internal enum ResultCode : int
    {
        Unknown = -1,
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Five = 5,
        Six = 6,
    }

    /// <summary>
    /// Each member is a distinct power of two, so any set can be ORed together; for example
    /// MutualAuthentication, Confidentiality and Integrity combine to 2 + 16 + 65536 = 65554. The
    /// values 32768 and 16777216 are not assigned to any member.
    /// </summary>
    [Flags]
    internal enum ContextRequirements : int
    {
        Delegate = 1,
        MutualAuthentication = 2,
        ReplayDetect = 4,
        SequenceDetect = 8,
        Confidentiality = 16,
        UseSessionKey = 32,
        PromptForCredentials = 64,
        UseSuppliedCredentials = 128,
        AllocateMemory = 256,
        UseDceStyle = 512,
        Datagram = 1024,
        Connection = 2048,
        CallLevel = 4096,
        FragmentSupplied = 8192,
        ExtendedError = 16384,
        Integrity = 65536,
        Identify = 131072,
        NullSession = 262144,
        ManualCredentialValidation = 524288,
        Reserved = 1048576,
        FragmentToFit = 2097152,
        ForwardCredentials = 4194304,
        NoIntegrity = 8388608,
        Extension1 = 33554432,
        Extension2 = 67108864,
    }


    /// <summary>
    /// CanRead lets a caller check the reader before calling ReadAsync; the buffer window is
    /// buffer[offset] through buffer[offset + count - 1].
    /// </summary>
    internal interface IAsyncReader
    {
        bool CanRead { get; }
        wmeiw<int> ReadAsync(byte[] buffer, int offset, int count, eieci cancellationToken);
    }


    /// <summary>
    /// Unlike IPrivateKeyCodec below, both directions take a password, and decoding reads from an
    /// mniha while encoding yields a zkcxo rather than a byte array.
    /// </summary>
    internal interface IPrivateKeyEncoder
    {
        PrivateKeyInfo Decode(mniha data, string password);
        zkcxo Encode(PrivateKeyInfo key, string password);
    }


    /// <summary>
    /// Each kind of binding has a probe and a getter, keyed either by rtvoq or by
    /// ChannelBindingType, so a caller can ask HasBinding or HasChannelBinding first and skip a Get
    /// call for a binding the provider does not offer.
    /// </summary>
    internal interface IChannelBindingProvider
    {
        ChannelBinding GetBinding(rtvoq kind);
        bool HasBinding(rtvoq kind);
        ChannelBinding GetChannelBinding(ChannelBindingType bindingType);
        bool HasChannelBinding(ChannelBindingType bindingType);
    }

    /// <summary>
    /// All is 1 + 2 + 4 + 32 + 512 + 1024 = 1575, the OR of every single flag; a new flag must be
    /// added to All by hand or All will no longer cover it.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag32 = 32,
        Flag512 = 512,
        Flag1024 = 1024,
        All = 1575,
    }


    /// <summary>
    /// Default is 111 = 1 + 2 + 4 + 8 + 32 + 64, every flag except Flag16, so (Default &amp;
    /// Flag16) is zero.
    /// </summary>
    [Flags]
    internal enum OptionFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Default = 111,
    }


    internal static class AdditionalAsymmetricAlgorithms
    {
        /// <summary>
        /// The cast turns the number 9 into an AsymmetricKeyAlgorithmId constant, whether or not
        /// that enum declares a member with this value.
        /// </summary>
        public const AsymmetricKeyAlgorithmId Algorithm9 = (AsymmetricKeyAlgorithmId)9;
    }


    /// <summary>
    /// Each value is identical to its member name, so nameof on a member yields the same string as
    /// the constant.
    /// </summary>
    internal static class MLKemAlgorithmNames
    {
        /// <summary>
        /// A key encapsulation protocol intended to establish a shared secret recognized by the community in use as being quantum-resistant.
        /// </summary>
        public const string MLKem512 = "MLKem512";
        /// <summary>
        /// A key encapsulation protocol intended to establish a shared secret recognized by the community in use as being quantum-resistant.
        /// </summary>
        public const string MLKem768 = "MLKem768";
        /// <summary>
        /// A key encapsulation protocol intended to establish a shared secret recognized by the community in use as being quantum-resistant.
        /// </summary>
        public const string MLKem1024 = "MLKem1024";
    }


    /// <summary>
    /// Implementers must also implement akguk and Dispose; Process receives the slice
    /// buffer[offset] through buffer[offset + count - 1].
    /// </summary>
    internal interface IBufferConsumer : akguk, IDisposable
    {
        void Process(byte[] buffer, int offset, int count);
    }


    /// <summary>
    /// Poll takes its own timeout argument, separate from the Timeout property, so one call can use
    /// a different wait than the channel's setting; Receive and Send report an int count.
    /// </summary>
    internal interface ISocketChannel
    {
        int Timeout { get; set; }
        bool Poll(int timeout);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }


    /// <summary>
    /// Same shape as System.Func&lt;T, TResult&gt;, but a distinct type, so a Func instance must be
    /// wrapped to pass where a Func1 is expected.
    /// </summary>
    internal delegate TResult Func1<TArg, TResult>(TArg arg);


    /// <summary>
    /// The callback's second parameter is an object and ProcessAsync takes an object state, the
    /// common pattern for passing context to a callback without a capturing closure.
    /// </summary>
    internal interface ISegmentSource<T>
    {
        xfkmh ProcessAsync(Func<ArraySegment<T>, object, xfkmh> callback, object state);
    }


    /// <summary>
    /// No member has the value 0, so default(SignedChoice) and uninitialized fields are none of
    /// Unknown, First or Second.
    /// </summary>
    internal enum SignedChoice : int
    {
        Unknown = -1,
        First = 1,
        Second = 2,
    }


    /// <summary>
    /// Seek takes the origin first and the offset second, the reverse of System.IO.Stream.Seek, so
    /// arguments must not be copied across positionally.
    /// </summary>
    internal interface IFileStream : euclq
    {
        long Length { get; }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(SeekPosition origin, long offset);
        void Flush();
    }


    /// <summary>
    /// Parameters run nonce, input, output, tag, associated data, the same order as
    /// IAeadDecryptor.Decrypt, so encrypt and decrypt call sites line up argument for argument.
    /// </summary>
    internal interface IAeadEncryptor : IDisposable
    {
        int Encrypt(qhsvu<byte> nonce, qhsvu<byte> input, qhsvu<byte> output, qhsvu<byte> tag, qhsvu<byte> associatedData);
    }


    /// <summary>
    /// Through IAsyncCloseable an implementer offers CloseAsync in addition to Dispose.
    /// </summary>
    internal interface IAsyncSegmentReader : hxqrk, IDisposable, IAsyncCloseable
    {
        wmeiw<int> ReadAsync(ArraySegment<byte> buffer);
    }

    /// <summary>
    /// Values are not contiguous: 2 and 7 through 14 have no member.
    /// </summary>
    internal enum ItemCode : int
    {
        Zero = 0,
        One = 1,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Fifteen = 15,
    }


    /// <summary>
    /// Upper is exactly Lower + 1.
    /// </summary>
    internal static class Limits
    {
        internal const int Lower = 15;
        internal const int Upper = 16;
    }


    /// <summary>
    /// Like Func1, this and Func6 have the shape of the matching System.Func overloads but are
    /// separate types that need wrapping to interconvert.
    /// </summary>
    internal delegate TResult Func5<T1, T2, T3, T4, T5, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);


    internal static class AdditionalHashingAlgorithms
    {
        public const HashingAlgorithmId Algorithm9 = (HashingAlgorithmId)9;
    }

    /// <summary>
    /// None is 0, so (value &amp; Option1) == 0 tests for the flag's absence, and None itself
    /// cannot be tested with &amp; because it has no bits.
    /// </summary>
    [Flags]
    internal enum Options : int
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
    }


    /// <summary>
    /// Transform takes a flags argument whose values include combinations, see TransformFlags;
    /// GetPendingLength returns an int and Kind reports a TransformKind.
    /// </summary>
    internal interface IStreamTransform
    {
        TransformKind Kind { get; }
        void Transform(byte[] buffer, int offset, int count, TransformFlags flags);
        int Read(byte[] buffer, int offset, int count);
        int GetPendingLength();
    }


    internal delegate TResult Func6<T1, T2, T3, T4, T5, T6, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);


    internal interface IAsyncCloseable
    {
        xfkmh CloseAsync();
    }

    /// <summary>
    /// This and the other Zero/One/Two enums below are separate types with equal values; moving a
    /// value between them requires an explicit cast, and default is Zero for each.
    /// </summary>
    internal enum TriState : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }

    /// <summary>
    /// EcsPrefix, EckPrefix and EcdPrefix have a zero low byte, so masking a value with 0xFFFFFF00
    /// gives one of them, and EckTag equals EckPrefix shifted right by 8. The four Generic values
    /// share their top three bytes with EcdPrefix or EckPrefix and differ only in the low byte.
    /// </summary>
    internal enum EccKeyBlobMagic : int
    {
        None = 0,
        EcsPrefix = 0x45435300,
        EckPrefix = 0x45434B00,
        EcdsaPublicGeneric = 0x45434450,
        EcdsaPrivateGeneric = 0x45434456,
        EcdhPublicGeneric = 0x45434B50,
        EcdhPrivateGeneric = 0x45434B56,
        EcdPrefix = 0x45434400,
        EckTag = 0x45434B,
    }


    internal enum TriStatus : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    /// <summary>
    /// Both the typed CopyTo here and the untyped ICollection.CopyTo must be implemented; TryAdd
    /// and TryTake report success as a bool, with the taken item coming back through the out
    /// parameter.
    /// </summary>
    internal interface IConcurrentCollection<T> : IEnumerable<T>, IEnumerable, System.Collections.ICollection
    {
        void CopyTo(T[] array, int index);
        bool TryAdd(T item);
        bool TryTake(out T item);
        T[] ToArray();
    }

    /// <summary>
    /// The five values equal those of System.IO.FileMode with the same names, so a cast between the
    /// two enums keeps the meaning for these members; 0 has no member.
    /// </summary>
    internal enum FileOpenMode : int
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
    }


    internal interface IPropertyBagOwner
    {
        IReadOnlyPropertyBag Properties { get; }
    }


    /// <summary>
    /// Being a struct with public fields, assignment copies all four ints, and changing a copy
    /// leaves the original unchanged.
    /// </summary>
    internal struct IntQuad
    {
        public int First;
        public int Second;
        public int Third;
        public int Fourth;
    }


    /// <summary>
    /// Takes the same five span parameters in the same order as IAeadEncryptor.Encrypt.
    /// </summary>
    internal interface IAeadDecryptor : IDisposable
    {
        int Decrypt(qhsvu<byte> nonce, qhsvu<byte> input, qhsvu<byte> output, qhsvu<byte> tag, qhsvu<byte> associatedData);
    }


    /// <summary>
    /// Starts at 1, so default(TransformKind) is 0, which is not a named member.
    /// </summary>
    internal enum TransformKind : int
    {
        One = 1,
        Two = 2,
        Three = 3,
    }


    /// <summary>
    /// The class constraint lets an implementation return null for a service it does not have.
    /// </summary>
    internal interface IServiceLocator
    {
        TInterface GetService<TInterface>()
            where TInterface : class;
    }


    /// <summary>
    /// ReadWrite is Read | Write, and the values equal those of System.IO.FileAccess.
    /// </summary>
    [Flags]
    internal enum FileAccessMode : int
    {
        Read = 1,
        Write = 2,
        ReadWrite = 3,
    }


    /// <summary>
    /// Seek is synchronous while reads, writes and flushes return awaitable wmeiw or xfkmh results;
    /// it also takes origin before offset, like IFileStream.Seek.
    /// </summary>
    internal interface IAsyncFileStream : IAsyncFileHandle
    {
        long Seek(SeekPosition origin, long offset);
        wmeiw<int> ReadAsync(byte[] buffer, int offset, int count);
        xfkmh WriteAsync(byte[] buffer, int offset, int count);
        xfkmh FlushAsync();
    }

    internal interface IKeyMaterialDeriverFactory
    {
        KeyMaterialDeriver CreateDeriver(byte[] secret);
    }


    internal interface IFileInfoEnumerator : euclq
    {
        htrgs GetCurrentInfo();
    }


    /// <summary>
    /// Values are the numeric Windows system error codes, so a native error number can be cast to
    /// this type. FileExists (80) and AlreadyExists (183) are separate codes, as are HandleDiskFull
    /// (39) and DiskFull (112), so a check that compares only one of a pair misses the other.
    /// </summary>
    internal enum Win32Error : int
    {
        FileNotFound = 2,
        PathNotFound = 3,
        AccessDenied = 5,
        InvalidHandle = 6,
        NoMoreFiles = 18,
        Seek = 25,
        WriteFault = 29,
        ReadFault = 30,
        SharingViolation = 32,
        HandleDiskFull = 39,
        FileExists = 80,
        InvalidParameter = 87,
        OpenFailed = 110,
        DiskFull = 112,
        InvalidName = 123,
        DirectoryNotEmpty = 145,
        AlreadyExists = 183,
        FileNameTooLong = 206,
        InvalidDirectory = 267,
    }

    internal enum TriMode : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    internal interface IAvailabilityCheck
    {
        bool IsAvailable { get; }
    }


    /// <summary>
    /// Codes run contiguously from 1 to 27 with no zero member, so default(OperationCode) is
    /// unnamed.
    /// </summary>
    internal enum OperationCode : int
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
    }


    /// <summary>
    /// Exposes only a getter indexer and Count, so consumers can read by position but not change
    /// the list through this interface.
    /// </summary>
    internal interface IIndexedList<T>
    {
        T this[int index]
        {
            get;
        }

        int Count
        {
            get;
        }
    }


    internal enum TriOption : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    /// <summary>
    /// FullFlush is Flush | 2 and Finish is Flush | 4, so (flags &amp; Flush) != 0 holds for all
    /// three, while (Finish &amp; FullFlush) is 1, not FullFlush, so the combinations must be
    /// compared for equality rather than with HasFlag.
    /// </summary>
    [Flags]
    internal enum TransformFlags : int
    {
        None = 0,
        Flush = 1,
        FullFlush = 3,
        Finish = 5,
    }


    /// <summary>
    /// Works on raw data, unlike IHashSigner, which takes an already computed hash; IsSupported
    /// lets a caller probe an algorithm before Sign or Verify.
    /// </summary>
    internal interface ISignatureProvider
    {
        bool IsSupported(hiiwg algorithm);
        byte[] Sign(byte[] data, hiiwg algorithm);
        bool Verify(byte[] data, byte[] signature, hiiwg algorithm);
    }


    /// <summary>
    /// CloseAsync takes a bool, unlike the parameterless IAsyncCloseable.CloseAsync, and ApplyInfo
    /// takes an htrgs.
    /// </summary>
    internal interface IAsyncFileHandle
    {
        void ApplyInfo(htrgs info);
        xfkmh CloseAsync(bool complete);
    }

    /// <summary>
    /// The Combined values are sums of single flags: 33 = 32 + 1, 65 = 64 + 1, 97 = 64 + 32 + 1,
    /// 193 = 128 + 64 + 1 and 1052 = 1024 + 16 + 8 + 4.
    /// </summary>
    [Flags]
    internal enum ExtendedFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag32768 = 32768,
        Combined33 = 33,
        Combined65 = 65,
        Combined97 = 97,
        Combined193 = 193,
        Combined1052 = 1052,
    }

    internal delegate int SegmentCallback<T>(ArraySegment<T> segment);


    /// <summary>
    /// Write and flush are both asynchronous; through IAsyncCloseable the writer also has
    /// CloseAsync besides Dispose.
    /// </summary>
    internal interface IAsyncSegmentWriter : hxqrk, IDisposable, IAsyncCloseable
    {
        wmeiw<int> WriteAsync(ArraySegment<byte> buffer);
        xfkmh FlushAsync();
    }


    internal enum TriChoice : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    /// <summary>
    /// Length and GetByte use long, but ToArray returns a single byte[], whose length is bounded by
    /// the .NET array size limit, so a very long sequence has to be read through WriteTo or
    /// GetByte.
    /// </summary>
    internal interface IByteSequence
    {
        byte[] ToArray();
        void WriteTo(Stream output);
        byte GetByte(long index);
        long Length { get; }
    }


    internal interface IFileSystemAccessProvider
    {
        IFileSystemAccess FileSystem { get; }
    }


    /// <summary>
    /// Extends ISerializable, so an implementer must also supply GetObjectData alongside State,
    /// Load and Save.
    /// </summary>
    internal interface ISerializableState : ISerializable
    {
        fydeq State { get; }
        void Load(fydeq state);
        void Save(fydeq state);
    }


    /// <summary>
    /// No member is 0, so default(PairKind) is neither First nor Second.
    /// </summary>
    internal enum PairKind : int
    {
        First = 1,
        Second = 2,
    }


    /// <summary>
    /// Subscribe returns an IDisposable, and disposing it is the way to end a subscription; the
    /// sink is IObserverSink, not the System observer type.
    /// </summary>
    internal interface IObservableSource<T>
    {
        IDisposable Subscribe(IObserverSink<T> observer);
    }


    internal enum TriLevel : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    /// <summary>
    /// Add is synchronous and AddAsync awaitable; only TakeAsync accepts a cancellation token.
    /// </summary>
    internal interface IAsyncQueue<T> : IDisposable
    {
        void Add(T item);
        xfkmh AddAsync(T item);
        wmeiw<T> TakeAsync(eieci cancellationToken);
        T[] ToArray();
    }


    /// <summary>
    /// Length and Position are int, and Position has a setter, so a caller can move back to re-read
    /// a field as well as move forward with Skip.
    /// </summary>
    internal interface IBinaryDataReader : IDisposable
    {
        int Length { get; }
        int Position { get; set; }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] buffer, int offset, int count);
        byte[] ReadBytes(int count);
        qhsvu<byte> ReadSegment(int count);
        byte[] ReadToEnd();
        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();
        byte[] ReadBinary();
        string ReadString();
        string ReadUtf8String();
        string[] ReadNameList();
        byte[] ReadMpint();
        string ReadAsciiString();
        qhsvu<byte> ReadBinarySegment();
        qhsvu<byte> ReadMpintSegment();
        qhsvu<byte> ReadBinaryInto(qhsvu<byte> buffer);
    }


    /// <summary>
    /// Level lets a caller compare a message's level before formatting it; WriteData carries the
    /// slice buffer[offset] through buffer[offset + length - 1].
    /// </summary>
    internal interface ILogSink
    {
        LogLevel Level { get; }
        void Write(LogLevel level, string area, string message);
        void WriteData(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
    }


    /// <summary>
    /// Adds only IsFinished on top of IStreamTransform.
    /// </summary>
    internal interface IFinishableTransform : IStreamTransform
    {
        bool IsFinished { get; }
    }


    /// <summary>
    /// Takes a precomputed hash, unlike ISignatureProvider, which receives the data itself.
    /// </summary>
    internal interface IHashSigner
    {
        byte[] SignHash(byte[] hash, hiiwg algorithm);
        bool VerifyHash(byte[] hash, byte[] signature, hiiwg algorithm);
    }


    /// <summary>
    /// Membership can be checked either by item or by path string through ContainsPath.
    /// </summary>
    internal interface IFileSystemItemTracker
    {
        void Add(FileSystemItem item);
        void Remove(FileSystemItem item);
        bool Contains(FileSystemItem item);
        bool ContainsPath(string path);
    }


    internal enum ByteStatus : byte
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    /// <summary>
    /// Mirrors the member set of System.Security.Cryptography.SymmetricAlgorithm; the parameterless
    /// CreateEncryptor and CreateDecryptor take no key or IV, so the Key and IV properties are the
    /// only route for those inputs.
    /// </summary>
    internal interface ISymmetricAlgorithm
    {
        byte[] Key { get; set; }
        byte[] IV { get; set; }
        int KeySize { get; set; }
        System.Security.Cryptography.KeySizes[] LegalKeySizes { get; }
        System.Security.Cryptography.ICryptoTransform CreateEncryptor();
        System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        System.Security.Cryptography.ICryptoTransform CreateDecryptor();
        System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
    }


    internal interface IEncodable
    {
        byte[] Encode();
    }


    internal enum TriKind : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }

    internal interface IPropertyAccessor
    {
        T GetValue<T>(object target, string name);
        void SetValue<T>(object target, string name, T value);
    }


    internal interface IObserverSink<T>
    {
        void OnCompleted();
        void OnError(Exception error);
        void OnNext(T value);
    }


    /// <summary>
    /// Pairs an AlgorithmIdentifier with the hash function, so a caller can record which algorithm
    /// produced a digest.
    /// </summary>
    internal interface IHashAlgorithmInfo
    {
        AlgorithmIdentifier Algorithm { get; }
        byte[] ComputeHash(byte[] data);
    }

    /// <summary>
    /// Values equal System.IO.SeekOrigin (Begin 0, Current 1, End 2), so a cast between the two
    /// keeps the meaning.
    /// </summary>
    internal enum SeekPosition : int
    {
        Begin = 0,
        Current = 1,
        End = 2,
    }


    internal enum TriPhase : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }

    /// <summary>
    /// A struct, so assignment copies both Name and Enabled.
    /// </summary>
    internal struct NamedFlag
    {
        public string Name;
        public bool Enabled;
    }


    internal static class AdditionalSymmetricAlgorithms
    {
        /// <summary>
        /// The cast makes 7 a SymmetricKeyAlgorithmId constant whether or not that enum declares a
        /// member with this value.
        /// </summary>
        public const SymmetricKeyAlgorithmId Algorithm7 = (SymmetricKeyAlgorithmId)7;
    }


    /// <summary>
    /// Looks like a read-only dictionary keyed by string, but Keys and Values are ICollection
    /// types, and the indexer has no setter.
    /// </summary>
    internal interface IReadOnlyPropertyBag
    {
        object this[
        string
         key]

        {
            get;
        }
        ICollection<string> Keys { get; }
        ICollection<object> Values { get; }
        bool ContainsKey(string key);
        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }


    /// <summary>
    /// GetPrivateKey takes an exportable flag, while the public key takes none.
    /// </summary>
    internal interface ICspKeyProvider
    {
        System.Security.Cryptography.CspParameters GetCspParameters();
        PublicKeyInfo GetPublicKey();
        PrivateKeyInfo GetPrivateKey(bool exportable);
    }

    [Flags]
    internal enum SimpleFlags : int
    {
        None = 0,
        Enabled = 1,
    }


    /// <summary>
    /// OpenFile takes the FileOpenMode and FileAccessMode enums from this file, not the System.IO
    /// ones, although their values match.
    /// </summary>
    internal interface IFileSystemAccess
    {
        IFileInfoEnumerator Enumerate(string path, string pattern);
        IFileStream OpenFile(string path, FileOpenMode mode, FileAccessMode access);
        void DeleteFile(string path);
        void CreateDirectory(string path);
        void DeleteDirectory(string path);
        htrgs GetInfo(string path);
        void SetInfo(string path, htrgs info);
        void Move(string sourcePath, string targetPath);
        void Copy(string sourcePath, string targetPath);
        qzkuy GetDrives();
    }


    /// <summary>
    /// Underlying type is ushort; the named codes run 0x100 to 0x104 consecutively, with None at 0.
    /// </summary>
    internal enum VersionCode : ushort
    {
        None = 0,
        Code100 = 0x100,
        Code101 = 0x101,
        Code102 = 0x102,
        Code103 = 0x103,
        Code104 = 0x104,
    }


    /// <summary>
    /// Unlike SetValue from IPropertyAccessor, which returns void, SetNodeValue returns an
    /// IFileSystemNode.
    /// </summary>
    internal interface INodePropertyAccessor : IPropertyAccessor
    {
        IFileSystemNode SetNodeValue<T>(IFileSystemNode node, string name, T value);
    }

    internal interface IDataConsumer
    {
        void Consume(mniha data);
    }


    internal delegate wmeiw<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);


    internal interface IKeyAlgorithmInfo
    {
        string AlgorithmName { get; }
        AsymmetricKeyAlgorithmId Algorithm { get; }
        int KeySize { get; }
    }


    internal interface IPublicKeyCodec
    {
        PublicKeyInfo Decode(byte[] data);
        byte[] Encode(PublicKeyInfo key);
    }


    /// <summary>
    /// GenerateKeyPair returns both keys through out parameters; DeriveSharedSecret takes the other
    /// party's public key as bytes.
    /// </summary>
    internal interface IKeyExchange
    {
        byte[] DeriveSharedSecret(byte[] otherPublicKey);
        void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
    }


    /// <summary>
    /// An IKeyAlgorithmInfo can come from a private key, a public key or a default.
    /// </summary>
    internal interface IKeyAlgorithmInfoFactory
    {
        IKeyAlgorithmInfo CreateDefault();
        IKeyAlgorithmInfo FromPrivateKey(PrivateKeyInfo key);
        IKeyAlgorithmInfo FromPublicKey(PublicKeyInfo key);
    }


    internal delegate wmeiw<int> AsyncSegmentCallback<T>(ArraySegment<T> segment);


    internal enum TriSetting : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }


    internal interface IAsyncWriter
    {
        bool CanWrite { get; }
        xfkmh WriteAsync(byte[] buffer, int offset, int count, eieci cancellationToken);
    }


    /// <summary>
    /// Unlike IPrivateKeyEncoder, neither direction takes a password, and both work on byte arrays.
    /// </summary>
    internal interface IPrivateKeyCodec
    {
        PrivateKeyInfo Decode(byte[] data);
        byte[] Encode(PrivateKeyInfo key);
    }


    internal interface INodeFactory
    {
        IDirectoryNode CreateDirectoryNode(string name, ebwsq parent, eqbbk context);
        bnune CreateFileNode(string name, ebwsq parent, eqbbk context);
        ebwsq CreatePath(string name, ebwsq parent, eqbbk context);
    }


    /// <summary>
    /// Most operations have overloads taking either an IFileSystemNode or a zymwo path, and GetPath
    /// converts a node to a zymwo. Mutating calls such as Rename, Move, Delete and SetAttributes
    /// return an IFileSystemNode rather than void, and GetChildren defaults its filter to
    /// NodeType.All.
    /// </summary>
    internal interface IFileSystemNodeProvider : IPropertyAccessor, INodeFactory, System.IDisposable, flbcm
    {
        string Name { get; }
        capma Capabilities { get; }
        object Tag { get; set; }
        IFileSystemNode CreateDirectory(IFileSystemNode parent, IFileSystemNode child);
        IFileSystemNode CreateDirectory(zymwo parent, IFileSystemNode child);
        IFileSystemNode Rename(IFileSystemNode node, string newName);
        IFileSystemNode Rename(zymwo path, string newName);
        IFileSystemNode CreateFile(IFileSystemNode parent, IFileSystemNode child);
        IFileSystemNode CreateFile(IFileSystemNode parent, zymwo child);
        IFileSystemNode CreateFile(zymwo parent, IFileSystemNode child);
        IFileSystemNode Move(IFileSystemNode source, IFileSystemNode target);
        IFileSystemNode Move(zymwo source, zymwo target);
        IFileSystemNode Move(zymwo source, IFileSystemNode target);
        IFileSystemNode Move(IFileSystemNode source, zymwo target);
        IFileSystemNode Delete(IFileSystemNode node);
        IFileSystemNode Delete(zymwo path);
        NodeContent GetContent(zymwo path, NodeContentParameters parameters);
        NodeContent GetContent(IFileSystemNode node, NodeContentParameters parameters);
        IFileSystemNode SaveContent(zymwo path, NodeContent content);
        IFileSystemNode SaveContent(IFileSystemNode node, NodeContent content);
        IFileSystemNode SetAttributes(IFileSystemNode node, NodeAttributes attributes);
        IFileSystemNode SetAttributes(zymwo path, NodeAttributes attributes);
        long GetLength(IFileSystemNode node);
        long GetLength(zymwo path);
        NodeAttributes GetAttributes(IFileSystemNode node);
        NodeAttributes GetAttributes(zymwo path);
        NodeTimeInfo GetTimeInfo(IFileSystemNode node);
        NodeTimeInfo GetTimeInfo(zymwo path);
        IFileSystemNode SetTimeInfo(IFileSystemNode node, NodeTimeInfo timeInfo);
        IFileSystemNode SetTimeInfo(zymwo path, NodeTimeInfo timeInfo);
        IEnumerable<TNode> GetChildren<TNode>(IFileSystemNode parent, NodeType type=NodeType.All) where TNode : class, IFileSystemNode;
        IEnumerable<TNode> GetChildren<TNode>(zymwo parent, NodeType type = NodeType.All) where TNode : class, IFileSystemNode;
        zymwo GetPath(IFileSystemNode node);
    }


    internal interface IValueStore
    {
        object GetValue(string key);
        void SetValue(string key, object value);
    }


    /// <summary>
    /// Mutating members return an IFileSystemNode rather than void, and Tag is the only settable
    /// property; Exists and Refresh are methods, not properties.
    /// </summary>
    internal interface IFileSystemNode : IEnumerable<IFileSystemNode>, IEnumerable
    {

        IFileSystemNodeProvider Provider { get; }
        string Name { get; }
        string FullName { get; }
        string Extension { get; }
        zymwo Path { get; }
        NodeType NodeType { get; }
        IFileSystemNode Parent { get; }
        bool IsFile { get; }
        bool IsDirectory { get; }
        bool IsRootDirectory { get; }
        bool IsReadOnly { get; }
        long Length { get; }
        NodeAttributes Attributes { get; }
        NodeTimeInfo TimeInfo { get; }
        bool IsHidden { get; }
        object Tag { get; set; }
        eqbbk Context { get; }
        IEnumerable<IFileSystemNode> GetChildren();
        IEnumerable<IFileSystemNode> GetChildren(NodeType type);
        NodeContent GetContent(NodeContentParameters parameters);
        IFileSystemNode Delete();
        IFileSystemNode Refresh();
        IFileSystemNode Rename(string newName);
        IFileSystemNode MoveTo(IFileSystemNode target);
        IFileSystemNode CopyTo(IFileSystemNode target);
        IFileSystemNode SetContent(NodeContent content);
        IFileSystemNode SetAttributes(NodeAttributes attributes);
        IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);
        bool Exists();
        IFileSystemNode Attach(ebwsq parent);
        bool Matches(Func<IFileSystemNode, bool> predicate);
    }


    /// <summary>
    /// Adds a default child and typed file and directory listings to a node; the repeated
    /// IEnumerable bases are already inherited through IFileSystemNode.
    /// </summary>
    internal interface IDirectoryNode : IFileSystemNode, IEnumerable<IFileSystemNode>, IEnumerable
    {
        IFileSystemNode DefaultChild { get; }
        IFileSystemNode CreateDefaultChild();
        yhvbl GetFiles();
        yhvbl GetDirectories();
    }
}
