/*
 * Defines shared internal building blocks for the namespace: flag and state enums, constant tables
 * of algorithm names and object identifiers, small data structs, delegates and interfaces for
 * other code to implement. None of it has a method body, so there is no control flow, no shared
 * state and no call order to keep. The links between declarations are structural. IDataChannel
 * extends IChannelBase, IAsyncReceiver.ReceiveAsync has the shape of SegmentHandler<byte>, and two
 * SSH names embed a dotted identifier also listed in Oids. Every constant is a compile-time value
 * that is copied into each place that uses it.
 */
namespace Rebex.Internal 
{
    using System;

    /// <summary>
    /// Each member is a single power of two, so values combine with | and are tested with &amp;. No
    /// member holds 32768 (bit 15) or 16777216 (bit 24), and there is no zero member. A value with
    /// an unnamed bit set prints as a plain number, and default(OptionFlags) prints as "0".
    /// </summary>
    [System.Flags]
    internal enum OptionFlags : int {
        Bit0=1,
        Bit1=2,
        Bit2=4,
        Bit3=8,
        Bit4=16,
        Bit5=32,
        Bit6=64,
        Bit7=128,
        Bit8=256,
        Bit9=512,
        Bit10=1024,
        Bit11=2048,
        Bit12=4096,
        Bit13=8192,
        Bit14=16384,
        Bit16=65536,
        Bit17=131072,
        Bit18=262144,
        Bit19=524288,
        Bit20=1048576,
        Bit21=2097152,
        Bit22=4194304,
        Bit23=8388608,
        Bit25=33554432,
        Bit26=67108864,
    }

    /// <summary>
    /// None is zero, so a field or array element that was never assigned reads as None.
    /// </summary>
    internal enum ModeKind : int {
        None=0,
        Primary=1,
        Secondary=2,
    }

    /// <summary>
    /// Members combine as bits; for example, Read | Error is 5. None (0) means no bit is set.
    /// </summary>
    [System.Flags]
    internal enum SelectFlags : int {
        None=0,
        Read=1,
        Write=2,
        Error=4,
    }

    /// <summary>
    /// AutomaticDecompression takes the framework's DecompressionMethods flags, so several schemes
    /// fit in one value. Settings and Logger are read-only through this interface, while Timeout,
    /// UserAgent and AutomaticDecompression can also be set.
    /// </summary>
    internal interface IHttpRequestContext {
        int Timeout { get; set; }
        theus Settings { get; }
        string UserAgent { get; set; }
        System.Net.DecompressionMethods AutomaticDecompression { get; set; }
        behts Logger { get; }
        void Abort();
        void Close(bool force);
        void LogError(string message, System.Exception error);
    }

    /// <summary>
    /// Closed is zero, so a new field of this type starts as Closed without an explicit assignment.
    /// </summary>
    internal enum ConnectionState : int {
        Closed=0,
        Connecting=1,
        Connected=2,
        Closing=3,
    }

    /// <summary>
    /// Implementers of IDataChannel must also supply these two members, because that interface
    /// extends this one.
    /// </summary>
    internal interface IChannelBase {
        void Shutdown(bool graceful);
        void Attach(jsqys context);
    }

    /// <summary>
    /// The interface has two parallel pairs: Rent and Return deal in jbrty&lt;T&gt;, while
    /// RentArray and ReturnArray deal in bare arrays. The interface itself does not tie a returned
    /// item to the method that handed it out.
    /// </summary>
    internal interface IArrayPool<T> {
        jbrty<T> Rent(int size);
        void Return(jbrty<T> buffer);
        T[] RentArray(int size);
        void ReturnArray(T[] array);
    }

    internal enum TransferDirection : int {
        None=0,
        Inbound=1,
        Outbound=2,
    }

    /// <summary>
    /// There is no member for 4, so casting 4 gives an unnamed value: Enum.IsDefined returns false
    /// and ToString gives "4". Success is zero, so an unassigned field also reads as Success.
    /// </summary>
    internal enum SocksReply : int {
        Success=0,
        GeneralFailure=1,
        NotAllowed=2,
        NetworkUnreachable=3,
        ConnectionRefused=5,
        TtlExpired=6,
        CommandNotSupported=7,
    }

    /// <summary>
    /// The member names and types match those of System.Security.Cryptography.SymmetricAlgorithm,
    /// so an adapter over a framework algorithm can forward each member directly.
    /// </summary>
    internal interface ISymmetricCipher {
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

    /// <summary>
    /// There is no Flags attribute, so each member is a whole value compared for equality, not a
    /// set of bits. A number read from data that matches no member still casts without error. None
    /// is zero and is the default.
    /// </summary>
    internal enum EccBlobMagic : int {
        None=0,
        Ecs=1162040064,
        Eck=1162038016,
        EcdPublic=1162036304,
        EcdPrivate=1162036310,
        EckPublic=1162038096,
        EckPrivate=1162038102,
        Ecd=1162036224,
        EckPrefix=4539211,
    }

    /// <summary>
    /// Send returns nothing, while Receive and Available return int counts.
    /// </summary>
    internal interface IPacketChannel {
        kwdye Status { get; }
        void Send(byte[] buffer, int offset, int count, avbgr options);
        int Receive(byte[] buffer, int offset, int count);
        int Available();
    }

    /// <summary>
    /// BigEndian is zero, so an unassigned field holds BigEndian.
    /// </summary>
    internal enum Endianness : int {
        BigEndian=0,
        LittleEndian=1,
    }

    /// <summary>
    /// None is zero and is the default. Running is the only value besides None that is not
    /// Completed, Failed or Cancelled.
    /// </summary>
    internal enum OperationStatus : int {
        None=0,
        Running=1,
        Completed=2,
        Failed=3,
        Cancelled=4,
    }

    /// <summary>
    /// Length and GetByte use long, so positions past int.MaxValue are addressable. ToArray returns
    /// one byte[] and so is bound by the size limit of a single array, while WriteTo emits the
    /// content to a stream without that array.
    /// </summary>
    internal interface IByteSource {
        byte[] ToArray();
        void WriteTo(System.IO.Stream output);
        byte GetByte(long index);
        long Length { get; }
    }

    internal interface IEncodable {
        byte[] GetEncoded();
    }

    internal interface IAvailability {
        bool IsAvailable { get; }
    }

    [System.Flags]
    internal enum ValidationFlags : int {
        Bit0=1,
        Bit1=2,
        Bit2=4,
        Bit3=8,
        Bit4=16,
        Bit5=32,
        Bit6=64,
        /// <summary>
        /// Default is 111, which is 64 + 32 + 8 + 4 + 2 + 1. That sets Bit0, Bit1, Bit2, Bit3, Bit5
        /// and Bit6 and leaves out Bit4 (16). Adding or dropping a flag means recomputing this sum.
        /// </summary>
        Default=111,
    }

    /// <summary>
    /// Decode turns bytes into a PublicKeyInfo and Encode goes the other way. The interface itself
    /// does not promise that the two round-trip.
    /// </summary>
    internal interface IPublicKeyFormatter {
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
        byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo key);
    }

    /// <summary>
    /// CreateInstance takes the same arguments as Initialize but returns an ICipherEngine, so a
    /// caller can get a separately set-up engine instead of reinitialising this one. Finish hands
    /// its output to an mdjlm argument rather than returning it.
    /// </summary>
    internal interface ICipherEngine {
        void Initialize(jdmaf parameters, bool encrypt, int size);
        ICipherEngine CreateInstance(jdmaf parameters, bool encrypt, int size);
        void Process(byte[] buffer, int offset, int count);
        void Reset();
        void Finish(mdjlm output);
    }

    /// <summary>
    /// Default is zero, so an unassigned mode reads as Default, which is distinct from both Client
    /// and Server.
    /// </summary>
    internal enum ChannelMode : int {
        Default=0,
        Client=1,
        Server=2,
    }

    /// <summary>
    /// This is a value type, so assignment and pass-by-value copy all four ints, and changing a
    /// copy leaves the original untouched.
    /// </summary>
    internal struct Quad {
        public int First;
        public int Second;
        public int Third;
        public int Fourth;
    }

    /// <summary>
    /// The ECDSA and ECDH names follow the pattern prefix + "sha2" + Separator + curve. For
    /// example, "ecdsa-" + "sha2" + "-" + "nistp256" gives EcdsaNistP256. A check against
    /// EcdsaPrefix or EcdhPrefix therefore matches every curve variant in that family.
    /// </summary>
    internal static class SshAlgorithmNames {
        public const string EcdsaPrefix = "ecdsa-";
        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
        public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";
        public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";
        public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";
        public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// The text after "ecdsa-sha2-" is the same string as Oids.Secp256k1, so this name and
        /// EcdsaSecp256k1 give two spellings with the same curve suffix.
        /// </summary>
        public const string EcdsaSecp256k1Oid = "ecdsa-sha2-1.3.132.0.10";
        public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
        public const string EcdhPrefix = "ecdh-";
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";
        public const string EcdhBrainpoolP256 = "ecdh-sha2-brainpoolp256r1";
        public const string EcdhBrainpoolP384 = "ecdh-sha2-brainpoolp384r1";
        public const string EcdhBrainpoolP512 = "ecdh-sha2-brainpoolp512r1";
        public const string EcdhSecp256k1 = "ecdh-sha2-secp256k1";
        /// <summary>
        /// This follows the same pattern for ECDH: the suffix equals Oids.Secp256k1.
        /// </summary>
        public const string EcdhSecp256k1Oid = "ecdh-sha2-1.3.132.0.10";
        public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
        public const string SshEd25519 = "ssh-ed25519";
        public const string Curve25519Sha256 = "curve25519-sha256";
        public const string MlDsa44 = "mldsa44";
        public const string MlDsa65 = "mldsa65";
        public const string MlDsa87 = "mldsa87";
        public const string SshDss = "ssh-dss";
        public const string SshRsa = "ssh-rsa";
        public const string Ed25519Sha512 = "ed25519-sha512";
        public const string Rsa = "rsa";
        public const string Dsa = "dsa";
        public const string Dh = "dh";
        public const string Md5 = "md5";
        public const string Sha1 = "sha1";
        public const string Sha2 = "sha2";
        public const string Sha256 = "sha256";
        public const string Sha384 = "sha384";
        public const string Sha512 = "sha512";
        public const string Separator = "-";
        public const string X509SignDss = "x509v3-sign-dss";
        public const string X509SignRsa = "x509v3-sign-rsa";
    }

    /// <summary>
    /// Default is zero and is separate from Machine and User, so an unassigned scope is neither of
    /// the two explicit ones.
    /// </summary>
    internal enum KeyStoreScope : int {
        Default=0,
        Machine=1,
        User=2,
    }

    internal interface ICspKeyProvider {
        System.Security.Cryptography.CspParameters GetCspParameters();
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool exportable);
    }

    /// <summary>
    /// This delegate has the same shape as IAsyncReceiver.ReceiveAsync, so that method group
    /// converts to SegmentHandler&lt;byte&gt; directly.
    /// </summary>
    internal delegate adzci<int> SegmentHandler<T>(System.ArraySegment<T> segment);

    internal interface IKeyAlgorithmInfo {
        string Name { get; }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
        int KeySize { get; }
    }

    /// <summary>
    /// The class constraint limits TInterface to reference types, so an implementation can return
    /// null for an interface it does not offer.
    /// </summary>
    internal interface IInterfaceProvider {
        TInterface GetInterface<TInterface>() where TInterface : class;
    }

    /// <summary>
    /// The enum is backed by a byte, so each value takes one byte in fields and arrays. Unset is
    /// zero, which is the default for new storage.
    /// </summary>
    internal enum ValueState : byte {
        Unset=0,
        Disabled=1,
        Enabled=2,
    }

    /// <summary>
    /// This enum is also byte-backed, with Unknown as the zero default, so a result that was never
    /// computed reads as Unknown rather than Passed or Failed.
    /// </summary>
    internal enum CheckResult : byte {
        Unknown=0,
        Passed=1,
        Failed=2,
    }

    internal interface IAlgorithmTransform {
        Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }
        byte[] Transform(byte[] data);
    }

    /// <summary>
    /// Besides its own two members, an implementer must satisfy omrkm, oyuwt and IDisposable, so an
    /// instance can sit in a using statement.
    /// </summary>
    internal interface IAsyncReceiver : omrkm, System.IDisposable, oyuwt {
        adzci<int> ReceiveAsync(System.ArraySegment<byte> buffer);
        sqorl CloseAsync();
    }

    /// <summary>
    /// Copying this struct copies its four references, so two copies share the same Key, IV and
    /// Salt arrays. A change to an array's bytes shows through both copies.
    /// </summary>
    internal struct CipherParameters {
        public string Name;
        public byte[] Key;
        public byte[] IV;
        public byte[] Salt;
    }

    /// <summary>
    /// This delegate has the same shape as the six-argument System.Func, but they are distinct
    /// delegate types, so one cannot be assigned to the other without wrapping.
    /// </summary>
    internal delegate TResult SixArgumentFunc<T1,T2,T3,T4,T5,T6,TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);

    /// <summary>
    /// There is no zero member, so default(RecordKind) is 0, which matches none of the five names.
    /// An unset field needs a separate check.
    /// </summary>
    internal enum RecordKind : int {
        Kind1=1,
        Kind2=2,
        Kind3=3,
        Kind4=4,
        Kind5=5,
    }

    /// <summary>
    /// All three fields sit at offset 0, so they hold one shared array reference viewed as byte[],
    /// ulong[] or uint[]. The runtime only allows this overlap because every field is an object
    /// reference. The array keeps its original Length, so after setting Bytes a caller must divide
    /// that count by 8 for UInt64s or by 4 for UInt32s; for example, a 16-byte array holds two
    /// ulongs. Element values follow the machine's byte order.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    internal struct ArrayOverlay {
        [System.Runtime.InteropServices.FieldOffset(0)]
        public byte[] Bytes;
        [System.Runtime.InteropServices.FieldOffset(0)]
        public ulong[] UInt64s;
        [System.Runtime.InteropServices.FieldOffset(0)]
        public uint[] UInt32s;
    }

    /// <summary>
    /// Object identifiers are held as dotted strings, so matching means exact string comparison.
    /// </summary>
    internal static class Oids {
        public const string DesEde3Cbc = "1.2.840.113549.3.7";
        public const string DesCbc = "1.3.14.3.2.7";
        public const string Rc2Cbc = "1.2.840.113549.3.2";
        public const string Rc4 = "1.2.840.113549.3.4";
        public const string Dsa = "1.2.840.10040.4.1";
        public const string DsaWithSha1 = "1.2.840.10040.4.3";
        public const string Md4 = "1.2.840.113549.2.4";
        public const string Md5 = "1.2.840.113549.2.5";
        public const string Sha1 = "1.3.14.3.2.26";
        /// <summary>
        /// The HMAC identifiers differ only in the last arc, which runs from 7 for SHA-1 up to 11
        /// for SHA-512.
        /// </summary>
        public const string HmacSha1 = "1.2.840.113549.2.7";
        public const string HmacSha224 = "1.2.840.113549.2.8";
        public const string HmacSha256 = "1.2.840.113549.2.9";
        public const string HmacSha384 = "1.2.840.113549.2.10";
        public const string HmacSha512 = "1.2.840.113549.2.11";
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";
        /// <summary>
        /// The last arcs here are not sorted by digest size: Sha256 ends in .1, Sha384 in .2,
        /// Sha512 in .3 and Sha224 in .4.
        /// </summary>
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";
        public const string Enterprise51682A = "1.3.6.1.4.1.51682.42.1";
        public const string Enterprise51682B = "1.3.6.1.4.1.51682.84.1";
        public const string Enterprise51682C = "1.3.6.1.4.1.51682.84.2";
        public const string RsaEncryption = "1.2.840.113549.1.1.1";
        public const string Md2WithRsa = "1.2.840.113549.1.1.2";
        public const string Md4WithRsa = "1.2.840.113549.1.1.3";
        public const string Md5WithRsa = "1.2.840.113549.1.1.4";
        public const string Sha1WithRsa = "1.2.840.113549.1.1.5";
        public const string RsaPss = "1.2.840.113549.1.1.10";
        public const string RsaOaep = "1.2.840.113549.1.1.7";
        public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";
        public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";
        public const string Sha256WithRsa = "1.2.840.113549.1.1.11";
        public const string Sha384WithRsa = "1.2.840.113549.1.1.12";
        public const string Sha512WithRsa = "1.2.840.113549.1.1.13";
        public const string Sha224WithRsa = "1.2.840.113549.1.1.14";
        public const string Curve25519Legacy = "1.3.6.1.4.1.11591.15.1";
        public const string X25519 = "1.3.101.110";
        public const string Ed25519 = "1.3.101.112";
        public const string Ed448 = "1.3.101.113";
        public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
        public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
        public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
        public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
        public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
        public const string EcdsaShake128 = "1.3.6.1.5.5.7.6.32";
        public const string EcdsaShake256 = "1.3.6.1.5.5.7.6.33";
        public const string EcPublicKey = "1.2.840.10045.2.1";
        /// <summary>
        /// The last AES arc steps by 20 per key size (2, 22, 42 for CBC). GCM adds 4 to the CBC
        /// value of the same size (6, 26, 46).
        /// </summary>
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
        public const string Enterprise25258A = "1.3.6.1.4.1.25258.3.3";
        public const string Enterprise25258B = "1.3.6.1.4.1.25258.3.2.5";
        public const string Enterprise25258C = "1.3.6.1.4.1.25258.3.102";
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
        /// <summary>
        /// The three ML-DSA identifiers are consecutive, with last arcs 17 to 19.
        /// </summary>
        public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
        public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
        public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
        public const string NistP256 = "1.2.840.10045.3.1.7";
        public const string NistP384 = "1.3.132.0.34";
        public const string NistP521 = "1.3.132.0.35";
        public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
        public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
        public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";

        public const string Secp256k1 = "1.3.132.0.10";
        /// <summary>
        /// Secp256r1, Secp384r1 and Secp521r1 hold the same strings as NistP256, NistP384 and
        /// NistP521, so either name of each pair matches the same input.
        /// </summary>
        public const string Secp256r1 = "1.2.840.10045.3.1.7";
        public const string Secp384r1 = "1.3.132.0.34";
        public const string Secp521r1 = "1.3.132.0.35";
        public const string Mgf1 = "1.2.840.113549.1.1.8";
        public const string PSpecified = "1.2.840.113549.1.1.9";
        public const string ContentType = "1.2.840.113549.1.9.3";
        public const string TimestampTokenInfo = "1.2.840.113549.1.9.16.1.4";
        public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
        public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
        public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
        public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
        /// <summary>
        /// The PKCS #12 password-based identifiers run from 12.1.1 to 12.1.6, and the triple-DES
        /// ones (3 and 4) are listed after 5 and 6.
        /// </summary>
        public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
        public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
        public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
        public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
        public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
        public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
        public const string ExtendedKeyUsage = "2.5.29.37";
    }

    /// <summary>
    /// This interface adds only Post to what efqox declares; Post takes a System.Action with no
    /// arguments or result.
    /// </summary>
    internal interface IDispatcher : efqox {
        void Post(System.Action action);
    }

    /// <summary>
    /// CopyTo takes and returns long, so counts above int.MaxValue fit, whereas Read and Write use
    /// int counts.
    /// </summary>
    internal interface IDataChannel : IChannelBase {
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long CopyTo(pyyfg target, long length);
        void Flush();
    }

    /// <summary>
    /// This constant holds the number 9 cast to HashingAlgorithmId. Because it is const, that value
    /// is copied into each use at compile time.
    /// </summary>
    internal static class InternalHashingAlgorithms {
        public const Rebex.Security.Cryptography.HashingAlgorithmId Unlisted = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
    }

    /// <summary>
    /// The numbers skip 3 and 5, so casting either gives an unnamed level. Comparing by size still
    /// orders the named levels from Alert up to Debug.
    /// </summary>
    internal enum TraceLevel : int {
        Off=0,
        Alert=1,
        Critical=2,
        Warning=4,
        Info=6,
        Debug=7,
    }

    /// <summary>
    /// None is zero and is the default for unassigned values.
    /// </summary>
    internal enum Direction : int {
        None=0,
        Send=1,
        Receive=2,
    }

    /// <summary>
    /// Unlike IPacketChannel.Send, Send here returns an int count.
    /// </summary>
    internal interface ISimpleSocket {
        int Timeout { get; set; }
        bool Poll(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }

    /// <summary>
    /// The interface does not say what Length returns when HasLength is false, so reading Length
    /// without checking HasLength depends on the implementation.
    /// </summary>
    internal interface IDataSource {
        cnhjx<byte> GetData();
        bool HasLength { get; }
        long Length { get; }
        bool IsSeekable { get; }
    }
}
