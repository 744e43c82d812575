/*
 * Declares the namespace's shared contracts: interfaces for streams, buffers, ciphers, keys,
 * logging and file nodes, plus enums, delegates, small structs and constant tables of algorithm
 * identifiers and names. Nothing here runs logic of its own. The types only fix the signatures and
 * numeric values that implementing and calling code must agree on. Several contracts come in
 * parallel pairs, such as ISyncStream and IAsyncStream, ICloseable and IAsyncCloseable,
 * SegmentReader and AsyncSegmentReader, and IAeadEncryptor and IAeadDecryptor, giving one
 * operation a blocking and an asynchronous form or an encrypting and a decrypting form. Flag and
 * plain enums are mixed, and several enums lack a zero member, which matters wherever a default
 * value is read.
 */
namespace qkgxu {
    /// <summary>
    /// Close takes an abort flag. IAttachable extends this interface with GetAttached, and
    /// IAsyncCloseable declares the same Attach signature next to an asynchronous close.
    /// </summary>
    internal interface ICloseable {
        void Close(bool abort);
        void Attach(ldjhz target);
    }
    internal interface IAsyncBufferSource<T0> {
        /// <summary>
        /// The handler takes an object next to each segment, of the same type as the state
        /// argument, so a caller can pass context through state instead of capturing it.
        /// </summary>
        System.Threading.Tasks.Task ProcessAsync(System.Func<System.ArraySegment<T0>, object, System.Threading.Tasks.Task> handler, object state);
    }
    [System.Flags]
    internal enum CheckLevel : int {
        None = 0,
        Basic = 1,
        Extended = 3,
        Full = 5,
    }
    [System.Flags]
    internal enum SideFlags : int {
        First = 1,
        Second = 2,
        /// <summary>
        /// Both is First | Second, so Both &amp; First and Both &amp; Second are each non-zero.
        /// </summary>
        Both = 3,
    }
    /// <summary>
    /// The numeric values are the Windows system error codes of the same names, as read from
    /// Marshal.GetLastWin32Error, so such a number can be cast here directly. A code that isn't
    /// listed becomes an unnamed value.
    /// </summary>
    internal enum Win32Error : int {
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
        FilenameTooLong = 206,
        InvalidDirectory = 267,
    }
    /// <summary>
    /// Rent pairs with Return, and RentArray pairs with ReturnArray. The two kinds differ in type,
    /// lxtly&lt;T0&gt; against T0[], so each buffer goes back through its own method.
    /// </summary>
    internal interface IBufferPool<T0> {
        lxtly<T0> Rent(int size);
        void Return(lxtly<T0> buffer);
        T0[] RentArray(int size);
        void ReturnArray(T0[] array);
    }
    internal static class HashingDefaults {
        /// <summary>
        /// The identifier is a cast from a bare integer, so the algorithm it selects depends
        /// entirely on HashingAlgorithmId's numbering.
        /// </summary>
        public const Rebex.Security.Cryptography.HashingAlgorithmId Algorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
    }
    /// <summary>
    /// Level exposes the sink's level next to two Write overloads. The second adds a byte range
    /// given by data, offset and count.
    /// </summary>
    internal interface ILogSink {
        ybeiw Level { get; }
        void Write(ybeiw level, string area, string message);
        void Write(ybeiw level, string area, string message, byte[] data, int offset, int count);
    }
    /// <summary>
    /// A node enumerates IFileNode directly and also through GetChildren, so a foreach over a node
    /// walks nodes of the same interface.
    /// </summary>
    internal interface IFileNode : System.Collections.Generic.IEnumerable<IFileNode>, System.Collections.IEnumerable {
        wnhqu FileSystem { get; }
        string Name { get; }
        string Path { get; }
        string DisplayName { get; }
        oqqju Attributes { get; }
        fzrys NodeType { get; }
        IFileNode Parent { get; }
        bool IsFile { get; }
        bool IsDirectory { get; }
        bool IsRoot { get; }
        bool IsHidden { get; }
        long Length { get; }
        csglu TimeInfo { get; }
        rezeb Permissions { get; }
        bool Exists { get; }
        System.Collections.Generic.IEnumerable<IFileNode> GetChildren();
        /// <summary>
        /// The filter is an fzrys flag value. fzrys.orgxr is -1, which sets every bit, while tsrib
        /// is 0 and sets none.
        /// </summary>
        System.Collections.Generic.IEnumerable<IFileNode> GetChildren(fzrys filter);
        wtlxd Open(gqqnn mode);
        IFileNode Refresh();
    
        IFileNode GetRoot();
        object Tag { get; set; }
        bnczm Features { get; }
    
        /// <summary>
        /// The mutating members return IFileNode rather than void, so callers work with the
        /// returned node. Whether it is the same instance is left to each implementation.
        /// </summary>
        IFileNode GetChild(string name);
        IFileNode AddChild(IFileNode child);
        IFileNode MoveTo(IFileNode target);
        IFileNode SetContent(wtlxd content);
        IFileNode SetTimes(csglu times);
        IFileNode SetPermissions(rezeb permissions);
        bool Delete();
        IFileNode Rename(srwwj newName);
        bool Any(System.Func<IFileNode, bool> predicate);
    }
    /// <summary>
    /// The members are distinct single bits from 1 to 128, but the enum has no [Flags]. A combined
    /// value such as 3 therefore prints as a number from ToString, not as a list of names.
    /// </summary>
    public enum ebixb : int {
        ujchx = 1,
        pitic = 2,
        qqfsa = 4,
        iiodt = 8,
        fpehv = 16,
        rbtit = 32,
        aujzz = 64,
        zszew = 128,
    }
    /// <summary>
    /// The interface includes both IDisposable and IAsyncDisposable, so a holder can release it
    /// with either using or await using. ReadAsync yields an int count for the given segment.
    /// </summary>
    internal interface IAsyncReader : rhwwq, System.IDisposable, System.IAsyncDisposable {
        System.Threading.Tasks.Task<int> ReadAsync(System.ArraySegment<byte> buffer);
    }
    internal interface IServiceSource {
        /// <summary>
        /// The class constraint limits TInterface to reference types, which lets an implementation
        /// return null.
        /// </summary>
        TInterface GetService<TInterface>() where TInterface : class;
    }
    /// <summary>
    /// Unspecified is 0 and so is default(TriState): a field that is never assigned reads as
    /// Unspecified.
    /// </summary>
    internal enum TriState : int {
        Unspecified = 0,
        Enabled = 1,
        Disabled = 2,
    }
    public enum eiobj : int {
        zywpp = 0,
        gvkba = 1,
    }
    /// <summary>
    /// Off is 0, so default(Switch) is Off.
    /// </summary>
    internal enum Switch : int {
        Off = 0,
        On = 1,
    }
    internal static class SymmetricDefaults {
        /// <summary>
        /// Like HashingDefaults, this casts a bare integer, so the meaning follows
        /// SymmetricKeyAlgorithmId's numbering.
        /// </summary>
        public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Algorithm = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
    }
    internal interface IAeadEncryptor : System.IDisposable {
        /// <summary>
        /// The arguments run nonce, input, output, tag, associated data. AeadConstants fixes
        /// NonceLength at 12 and allows tag lengths from 8 to 16 with a default of 16.
        /// </summary>
        int Encrypt(yycjl<byte> nonce, yycjl<byte> input, yycjl<byte> output, yycjl<byte> tag, yycjl<byte> associatedData);
    }
    internal interface IByteTransform {
        byte[] Transform(byte[] data);
    }
    internal interface ICspKeySource {
        /// <summary>
        /// CspParameters is the platform type that locates a CryptoAPI key container. The private
        /// key getter takes a flag asking whether the key may be exported.
        /// </summary>
        System.Security.Cryptography.CspParameters GetCspParameters();
        shmya GetPublicKey();
        wlsrq GetPrivateKey(bool exportable);
    }
    /// <summary>
    /// The value -1 sits below the zero member, and 4 has no member, so casting 4 gives an unnamed
    /// value.
    /// </summary>
    public enum fbefx : int {
        wflei = -1,
        cklqy = 0,
        nrbqb = 1,
        ogslt = 2,
        ympem = 3,
        dhkix = 5,
        oshns = 6,
    }
    internal interface IAeadDecryptor : System.IDisposable {
        int Decrypt(yycjl<byte> nonce, yycjl<byte> input, yycjl<byte> output, yycjl<byte> tag, yycjl<byte> associatedData);
    }
    [System.Flags]
    internal enum FeatureFlags : int {
        None = 0,
        Enabled = 1,
    }
    public enum fhpug : int {
        pfipa = 0,
        vjesi = 1,
        dzxls = 2,
        mpaer = 3,
        osioq = 4,
        fiydw = 5,
        rudvr = 6,
        rdysw = 7,
    }
    internal interface IPropertyBag {
        object GetProperty(string name);
        void SetProperty(string name, object value);
    }
    internal interface IIndexedList<T0> {
        T0 this[int index] { get; }
    
        int Count { get; }
    }
    public enum foipa : int {
        sskgt = 0,
        qqurp = 1,
        rfkep = 2,
    }
    /// <summary>
    /// This is not a flags enum, so members are compared by equality. None, which is 0, is also
    /// default(EccBlobMagic).
    /// </summary>
    internal enum EccBlobMagic : int {
        None = 0,
        EcdsaPrefix = 1162040064,
        EcdhPrefix = 1162038016,
        EcdsaGenericPublic = 1162036304,
        EcdsaGenericPrivate = 1162036310,
        EcdhGenericPublic = 1162038096,
        EcdhGenericPrivate = 1162038102,
        EcdsaGenericPrefix = 1162036224,
        EcdhShortPrefix = 4539211,
    }
    [System.Flags]
    public enum fzrys : int {
        tsrib = 0,
        mirsj = 2,
        ndbbk = 4,
        xrlkd = 8,
        orgxr = -1,
    }
    /// <summary>
    /// There is no zero member, so default(EndpointRole) is an unnamed 0 that is neither Client nor
    /// Server.
    /// </summary>
    internal enum EndpointRole : int {
        Client = 1,
        Server = 2,
    }
    /// <summary>
    /// There is no [Flags] attribute, although WriteExecute is Write | Execute (6) and All is Read
    /// | Write | Execute (7). Value 3 therefore prints as the number 3.
    /// </summary>
    internal enum AccessRights : int {
        None = 0,
        Read = 1,
        Write = 2,
        Execute = 4,
        WriteExecute = 6,
        All = 7,
    }
    /// <summary>
    /// The constants are ASN.1 object identifiers in dotted-decimal text, so matching on them is
    /// plain string comparison.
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
        public const string HmacSha1 = "1.2.840.113549.2.7";
        public const string HmacSha224 = "1.2.840.113549.2.8";
        public const string HmacSha256 = "1.2.840.113549.2.9";
        public const string HmacSha384 = "1.2.840.113549.2.10";
        public const string HmacSha512 = "1.2.840.113549.2.11";
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";
        public const string VendorAlgorithm42 = "1.3.6.1.4.1.51682.42.1";
        public const string VendorAlgorithm84v1 = "1.3.6.1.4.1.51682.84.1";
        public const string VendorAlgorithm84v2 = "1.3.6.1.4.1.51682.84.2";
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
        public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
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
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
        public const string BotanAlgorithm3 = "1.3.6.1.4.1.25258.3.3";
        public const string BotanAlgorithm2_5 = "1.3.6.1.4.1.25258.3.2.5";
        public const string BotanAlgorithm102 = "1.3.6.1.4.1.25258.3.102";
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
        /// <summary>
        /// The ML-KEM identifiers use the 2.16.840.1.101.3.4.4 arc, and the ML-DSA identifiers use
        /// 2.16.840.1.101.3.4.3.17 to .19.
        /// </summary>
        public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
        public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
        public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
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
        /// Secp256r1, Secp384r1 and Secp521r1 hold exactly the same strings as NistP256, NistP384
        /// and NistP521, so a lookup keyed on the value sees each pair as one entry.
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
        public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
        public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
        public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
        public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
        public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
        public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
        public const string ExtendedKeyUsage = "2.5.29.37";
    }
    /// <summary>
    /// The values are not contiguous: 2 and 7 to 14 have no member. Casting an int in those ranges
    /// gives an unnamed state.
    /// </summary>
    internal enum StateCode : int {
        Idle = 0,
        Started = 1,
        Running = 3,
        Pausing = 4,
        Paused = 5,
        Stopping = 6,
        Finished = 15,
    }
    /// <summary>
    /// The values run from 1 to 19 with no zero member, so default(gfgms) is unnamed.
    /// </summary>
    public enum gfgms : int {
        pjflw = 1,
        xngzp = 2,
        ibuoh = 3,
        uwali = 4,
        mrjgt = 5,
        mygvs = 6,
        pxgkr = 7,
        pwhgs = 8,
        agkti = 9,
        dqksa = 10,
        efdvg = 11,
        kxzwg = 12,
        rtaxb = 13,
        tdemh = 14,
        xvqnx = 15,
        rwieh = 16,
        wznhp = 17,
        voiud = 18,
        sdqaj = 19,
    }
    public enum girrz : int {
        smqys = 0,
        iwlpn = 1,
        tdeom = 2,
        gsvvv = 5,
    }
    internal interface IAsyncStream : IAsyncCloseable {
        /// <summary>
        /// Origin comes before offset, the reverse of System.IO.Stream.Seek's parameter order.
        /// ISyncStream.Seek uses the same order.
        /// </summary>
        long Seek(pvgvu origin, long offset);
        /// <summary>
        /// The read returns a ValueTask&lt;int&gt;, which must be awaited or read only once, unlike
        /// the Task returned by WriteAsync and FlushAsync.
        /// </summary>
        System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
        System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count);
        System.Threading.Tasks.Task FlushAsync();
    }
    /// <summary>
    /// The enum is stored as a byte, so casts from int values above 255 truncate.
    /// </summary>
    internal enum Marker : byte {
        Unset = 0,
        Primary = 1,
        Secondary = 2,
    }
    [System.Flags]
    public enum gponm : int {
        wqgtk = 0,
        qbiea = 1,
        qcyon = 2,
        kqyxx = 4,
        /// <summary>
        /// inrql is 7, which is qbiea | qcyon | kqyxx, so it contains every non-zero member.
        /// </summary>
        inrql = 7,
    }
    internal interface ISocketChannel {
        int Timeout { get; set; }
        /// <summary>
        /// Poll takes its wait in microseconds, going by the parameter name. The unit of Timeout is
        /// not stated.
        /// </summary>
        bool Poll(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
    [System.Flags]
    public enum gxzug : int {
        gxbmd = 1,
        zvwcu = 2,
    }
    /// <summary>
    /// The values run from 1 to 20 with no zero member.
    /// </summary>
    internal enum OperationKind : int {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
        Sixth = 6,
        Seventh = 7,
        Eighth = 8,
        Ninth = 9,
        Tenth = 10,
        Eleventh = 11,
        Twelfth = 12,
        Thirteenth = 13,
        Fourteenth = 14,
        Fifteenth = 15,
        Sixteenth = 16,
        Seventeenth = 17,
        Eighteenth = 18,
        Nineteenth = 19,
        Twentieth = 20,
    }
    /// <summary>
    /// Begin takes a tag, a constructed flag and a length. CreateChild returns another IEncoder for
    /// a nested element with the same three arguments. SetOutput sets where the encoded bytes go.
    /// </summary>
    internal interface IEncoder {
        void Begin(vqilp tag, bool constructed, int length);
        IEncoder CreateChild(vqilp tag, bool constructed, int length);
        void Write(byte[] buffer, int offset, int count);
        void End();
        void SetOutput(zdbga output);
    }
    public enum hlaqx : int {
        xydpe = -1,
        dmrvv = 0,
        jovhe = 1,
        udunq = 2,
        emiex = 3,
    }
    /// <summary>
    /// The members share names and signatures with System.Security.Cryptography.SymmetricAlgorithm,
    /// including both parameterless and key-and-IV overloads of CreateEncryptor and
    /// CreateDecryptor.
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
    /// Create is overloaded three ways: with no argument, from a private key, or from a public key.
    /// </summary>
    internal interface IKeyFactory {
        tcgii Create();
        tcgii Create(wlsrq privateKey);
        tcgii Create(shmya publicKey);
    }
    /// <summary>
    /// The delegate has the same shape as Func&lt;TInput, TOutput&gt; but is a separate type, so
    /// one does not convert implicitly to the other.
    /// </summary>
    internal delegate TOutput Transformer<TInput, TOutput>(TInput input);
    /// <summary>
    /// None is 0 and so is the default, so an unassigned Direction reads as None.
    /// </summary>
    internal enum Direction : int {
        None = 0,
        Inbound = 1,
        Outbound = 2,
    }
    /// <summary>
    /// The methods mirror TaskCompletionSource&lt;T&gt;'s TrySet and Set methods but take the
    /// source as an argument. On that type, the Try forms return false for an already completed
    /// task, while the Set forms throw.
    /// </summary>
    internal interface ITaskCompleter<T0> {
        bool TrySetResult(T0 result, System.Threading.Tasks.TaskCompletionSource<T0> source);
        void SetResult(T0 result, System.Threading.Tasks.TaskCompletionSource<T0> source);
        bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source);
        bool TrySetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source);
        void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source);
        void SetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source);
        bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T0> source);
        void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T0> source);
    }
    public enum iasck : int {
        mrdte = 0,
        cdtmb = 1,
    }
    [System.Flags]
    public enum idfnf : long {
        ybedi = 1L,
        bdzir = 2L,
        fojoh = 4L,
        ajkcw = 8L,
        bqsfo = 16L,
        rfqnu = 32L,
        esysu = 64L,
    }
    internal static class AeadConstants {
        public const int MinTagLength = 8;
        public const int MaxTagLength = 16;
        public const int NonceLength = 12;
        public const int DefaultTagLength = 16;
        public const string TagMismatchMessage = "Authentication tag check failed.";
    }
    public enum iinoe : int {
        eeghn = 0,
        pzysc = 1,
    }
    [System.Flags]
    public enum iqfdt : long {
        ltijp = 0L,
    }
    [System.Flags]
    public enum jfcqk : long {
        aytxv = 0L,
        hhkcv = 1L,
        tgowi = 2L,
        grqcx = 4L,
        urjvg = 8L,
        hfmoc = 16L,
        quimc = 32L,
        xjbbz = 64L,
    }
    /// <summary>
    /// GetEnumerator is declared without extending IEnumerable. foreach still works through the
    /// pattern-based lookup, but LINQ extension methods do not apply.
    /// </summary>
    internal interface IReadOnlyPropertyMap {
        object this[string key] { get; }
        System.Collections.Generic.ICollection<string> Keys { get; }
        System.Collections.Generic.ICollection<object> Values { get; }
        bool ContainsKey(string key);
        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
    }
    public enum jqmaz : int {
        hubur = 0,
        ialaf = 1,
        ikbvz = 2,
    }
    /// <summary>
    /// Each Ecdsa*, Ecdh* and MlKem* constant starts with its matching prefix constant. For
    /// example, EcdsaPrefix + Sha2 + Separator + "nistp256" equals EcdsaNistP256.
    /// </summary>
    internal static class AlgorithmNames {
        public const string EcdsaPrefix = "ecdsa-";
        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
        public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";
        public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";
        public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";
        public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// The suffix 1.3.132.0.10 equals Oids.Secp256k1, so this name embeds the curve's OID text
        /// where the other names use a curve word. EcdhSecp256k1Oid follows the same pattern.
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
        public const string EcdhSecp256k1Oid = "ecdh-sha2-1.3.132.0.10";
        public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
        public const string SshEd25519 = "ssh-ed25519";
        public const string Curve25519Sha256 = "curve25519-sha256";
        public const string MlKemPrefix = "mlkem";
        public const string MlKem512 = "mlkem512";
        public const string MlKem768 = "mlkem768";
        public const string MlKem1024 = "mlkem1024";
        /// <summary>
        /// MlDsaPrefix does not prefix the SshMlDsa names: "ssh-mldsa44".StartsWith("mldsa") is
        /// false.
        /// </summary>
        public const string MlDsaPrefix = "mldsa";
        public const string MlDsa44 = "mldsa44";
        public const string MlDsa65 = "mldsa65";
        public const string MlDsa87 = "mldsa87";
        public const string SshMlDsa44 = "ssh-mldsa44";
        public const string SshMlDsa65 = "ssh-mldsa65";
        public const string SshMlDsa87 = "ssh-mldsa87";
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
    /// Members are addressed by name string with a caller-chosen type T for both reading and
    /// writing.
    /// </summary>
    internal interface IMemberAccessor {
        T GetValue<T>(object instance, string memberName);
        void SetValue<T>(object instance, string memberName, T value);
    }
    /// <summary>
    /// This is the synchronous counterpart of AsyncSegmentReader: both take an
    /// ArraySegment&lt;T0&gt;, and this one returns the int directly.
    /// </summary>
    internal delegate int SegmentReader<T0>(System.ArraySegment<T0> segment);
    public enum kkvat : int {
        bffcz = 1,
        mcnhu = 2,
        wzvec = 3,
    }
    /// <summary>
    /// GetAttached pairs with the Attach method inherited from ICloseable.
    /// </summary>
    internal interface IAttachable : ICloseable {
        ldjhz GetAttached();
    }
    [System.Flags]
    internal enum OptionFlags : int {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
    }
    internal interface IDigest {
        prrei Algorithm { get; }
        byte[] Compute(byte[] data);
    }
    [System.Flags]
    internal enum FeatureBits : int {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        /// <summary>
        /// Default is 111, which is 64 + 32 + 8 + 4 + 2 + 1. It includes every bit except Bit4
        /// (16).
        /// </summary>
        Default = 111,
    }
    internal enum Stage : int {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
    }
    internal interface ISyncStream : ICloseable {
        long Length { get; }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(pvgvu origin, long offset);
        void Flush();
    }
    [System.Flags]
    internal enum CapabilityBits : int {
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
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit16 = 65536,
        Bit17 = 131072,
        Bit18 = 262144,
        Bit19 = 524288,
        Bit20 = 1048576,
        Bit21 = 2097152,
        Bit22 = 4194304,
        Bit23 = 8388608,
        Bit25 = 33554432,
        Bit26 = 67108864,
    }
    /// <summary>
    /// A default NameToken has a null Name and IsQuoted set to false.
    /// </summary>
    internal struct NameToken {
        public string Name;
        public bool IsQuoted;
    }
    /// <summary>
    /// Append takes a byte range given by buffer, offset and count. The interface also includes
    /// bakgv and IDisposable.
    /// </summary>
    internal interface IDataSink : bakgv, System.IDisposable {
        void Append(byte[] buffer, int offset, int count);
    }
    /// <summary>
    /// Import and Export both take a password string next to the key data.
    /// </summary>
    internal interface IKeyConverter {
        wlsrq Import(ewfib source, string password);
        mvhcy Export(wlsrq key, string password);
    }
    internal enum Mode : int {
        Primary = 0,
        Alternate = 1,
    }
    /// <summary>
    /// This is the asynchronous counterpart of SegmentReader, returning Task&lt;int&gt; instead of
    /// int.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T0>(System.ArraySegment<T0> segment);
    public enum mztow : int {
        iuvfj = 1,
        yjzya = 2,
    }
    /// <summary>
    /// The values rise from None (0) to High (3), so relational comparisons such as Level.High &gt;
    /// Level.Low follow that order.
    /// </summary>
    internal enum Level : int {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }
    internal interface IKeyCodec {
        wlsrq Decode(byte[] data);
        byte[] Encode(wlsrq key);
    }
    /// <summary>
    /// Supports, Sign and Verify each take the same skkxy algorithm argument, and Verify returns a
    /// bool instead of throwing on a mismatch.
    /// </summary>
    internal interface ISignatureProvider {
        bool Supports(skkxy algorithm);
        byte[] Sign(byte[] data, skkxy algorithm);
        bool Verify(byte[] data, byte[] signature, skkxy algorithm);
    }
    internal enum Outcome : int {
        None = 0,
        Partial = 1,
        Complete = 2,
    }
    public enum nkzgg : int {
        kdfqm = 1,
        udxwk = 2,
        scrfh = 3,
        tlgkl = 4,
    }
    public enum nwwzy : int {
        xdcdz = 1,
        grwhe = 2,
        veojm = 3,
        jlyao = 4,
    }
    /// <summary>
    /// Both methods take a level, an object type, an object id, an area and a message. wcfbu adds a
    /// byte range given by data, offset and count, in parallel with ILogSink's two Write overloads.
    /// </summary>
    public interface nxqer {
        ybeiw sravz { get; set; }
        void ivukz(ybeiw level, System.Type objectType, int objectId, string area, string message);
        void wcfbu(ybeiw level, System.Type objectType, int objectId, string area, string message, byte[] data, int offset, int count);
    }
    /// <summary>
    /// Blocks are read and written at offsets into caller arrays, so each buffer needs BlockSize
    /// bytes available from its offset.
    /// </summary>
    internal interface IBlockCipher {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
    internal interface IContextOwner {
        tblqd Context { get; }
    }
    /// <summary>
    /// The values run from 1 to 27 with no zero member, so default(MessageKind) is unnamed.
    /// </summary>
    internal enum MessageKind : int {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
        Sixth = 6,
        Seventh = 7,
        Eighth = 8,
        Ninth = 9,
        Tenth = 10,
        Eleventh = 11,
        Twelfth = 12,
        Thirteenth = 13,
        Fourteenth = 14,
        Fifteenth = 15,
        Sixteenth = 16,
        Seventeenth = 17,
        Eighteenth = 18,
        Nineteenth = 19,
        Twentieth = 20,
        TwentyFirst = 21,
        TwentySecond = 22,
        TwentyThird = 23,
        TwentyFourth = 24,
        TwentyFifth = 25,
        TwentySixth = 26,
        TwentySeventh = 27,
    }
    [System.Flags]
    public enum owiiq : long {
        qkpxk = 0L,
        vloml = 1L,
        jvswb = 2L,
        gbxba = 4L,
        ahxny = 8L,
        pzvlb = 16L,
    }
    /// <summary>
    /// The values are 0, 1, 2 and 4, shaped like bits, but there is no [Flags], so combinations
    /// print as numbers.
    /// </summary>
    public enum oxwhk : int {
        jmnsi = 0,
        zshnm = 1,
        evtxb = 2,
        cpnqq = 4,
    }
    /// <summary>
    /// This is a value type, so copies are independent and default(IntQuad) has all four fields at
    /// 0.
    /// </summary>
    internal struct IntQuad {
        public int First;
        public int Second;
        public int Third;
        public int Fourth;
    }
    /// <summary>
    /// CloseAsync takes the same abort flag as ICloseable.Close and returns a Task.
    /// </summary>
    internal interface IAsyncCloseable {
        void Attach(ldjhz target);
        System.Threading.Tasks.Task CloseAsync(bool abort);
    }
    public enum pbluw : int {
        flnqv = 0,
        ntfqy = 1,
        /// <summary>
        /// The obsolete error flag is false, so using umavn compiles with a warning rather than an
        /// error. Its value 2 still works in casts and comparisons.
        /// </summary>
        [System.Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
        umavn = 2,
        /// <summary>
        /// This member is -1, below the zero member flnqv.
        /// </summary>
        pfgvf = -1,
    }
}
