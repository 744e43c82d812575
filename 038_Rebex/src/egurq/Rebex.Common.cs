/*
 * Declares the shared types of the library: plain and flag enums, constant tables of algorithm
 * names and ids, and interfaces that other code implements. None of these members hold logic, so
 * there is no call order or shared state. Values matter only where other code stores, compares or
 * combines them. The file-system types form a two-way contract. A provider offers each operation
 * for either a node or a path, and a node offers the same operations on itself and links back to
 * its provider. Streams, ciphers, key codecs, data protectors and the log writer are further
 * contracts declared alongside.
 */
namespace egurq
{
    /// <summary>
    /// Only Code1 has an explicit value, so the members run from 1 to 27 in steps of one. No member
    /// is zero, so default(InternalCode) matches no name.
    /// </summary>
    internal enum InternalCode
    {
        Code1 = 1,
        Code2,
        Code3,
        Code4,
        Code5,
        Code6,
        Code7,
        Code8,
        Code9,
        Code10,
        Code11,
        Code12,
        Code13,
        Code14,
        Code15,
        Code16,
        Code17,
        Code18,
        Code19,
        Code20,
        Code21,
        Code22,
        Code23,
        Code24,
        Code25,
        Code26,
        Code27,
    }

    internal interface IAvailabilityInfo : eolnf
    {
        bool IsAvailable { get; }
    }

    /// <summary>
    /// Holds flag bits 0 through 7 plus bit 15, declared from high to low. They combine with OR,
    /// e.g. Bit7 | Bit0 is 129. InternalPermissionFlags repeats the same nine values, so a cast
    /// between the two keeps every bit.
    /// </summary>
    [System.Flags]
    public enum PermissionFlags
    {
        Bit7 = 128,
        Bit6 = 64,
        Bit5 = 32,
        Bit4 = 16,
        Bit3 = 8,
        Bit2 = 4,
        Bit1 = 2,
        Bit0 = 1,
        Bit15 = 32768,
    }

    /// <summary>
    /// The values are 0, 1, 2 and then 5. Default is zero, so an unset field reads as Default,
    /// while 3 and 4 have no name.
    /// </summary>
    public enum ConnectionMode
    {
        Default,
        Primary,
        Secondary,
        Extended = 5,
    }

    /// <summary>
    /// Starts at 1, so zero is not a named direction.
    /// </summary>
    internal enum Direction
    {
        Inbound = 1,
        Outbound,
    }

    /// <summary>
    /// Runs from 1 to 5 in order of strength, so &lt; and &gt; comparisons follow the names. Zero
    /// has no name.
    /// </summary>
    public enum Severity
    {
        Lowest = 1,
        Low,
        Medium,
        High,
        Highest,
    }

    public enum CoverageOption
    {
        None,
        Partial,
        Full,
    }

    /// <summary>
    /// Default is 111, which is 64+32+8+4+2+1: every declared bit except Bit4 (16).
    /// </summary>
    [System.Flags]
    internal enum FeatureFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Default = 111,
    }

    /// <summary>
    /// Seek takes the origin before the offset, which is the reverse of Stream.Seek. ReadAsync
    /// returns a ValueTask&lt;int&gt; with the count read, while writing and flushing return plain
    /// Tasks.
    /// </summary>
    internal interface IAsyncStream : mxksv
    {
        long Seek(tcqqi origin, long offset);

        System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);

        System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count);

        System.Threading.Tasks.Task FlushAsync();
    }

    /// <summary>
    /// Its members have the same shape as SymmetricAlgorithm in System.Security.Cryptography, so a
    /// thin wrapper over that class can implement it member for member.
    /// </summary>
    internal interface ISymmetricCipher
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

    internal enum Phase
    {
        Initial,
        Running,
        Completed,
    }

    /// <summary>
    /// Reads or writes a value by name on any target object, typed by the generic argument on each
    /// call.
    /// </summary>
    internal interface IPropertyAccessor
    {
        T GetValue<T>(object target, string name);

        void SetValue<T>(object target, string name, T value);
    }

    /// <summary>
    /// Unspecified is -1 rather than 0, so default(Ordering) is 0 and matches none of the three
    /// members.
    /// </summary>
    internal enum Ordering
    {
        Unspecified = -1,
        Ascending = 1,
        Descending = 2,
    }

    /// <summary>
    /// CanProcess takes the same ostkg parameters as Protect and Unprotect, so a caller can test
    /// them before converting bytes in either direction.
    /// </summary>
    internal interface IDataProtector
    {
        bool CanProcess(ostkg parameters);

        byte[] Protect(byte[] data, ostkg parameters);

        byte[] Unprotect(byte[] data, ostkg parameters);
    }

    /// <summary>
    /// A sparse flag set using bits 0, 1, 4, 11 and 16 only, so e.g. Bit1 | Bit11 is 2050.
    /// </summary>
    [System.Flags]
    public enum ProtocolOptions
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit4 = 16,
        Bit11 = 2048,
        Bit16 = 65536,
    }

    /// <summary>
    /// Nearly every operation has one overload taking an IFileSystemNode and one taking a qeihj
    /// path, and GetPath maps a node to its path. Mutating calls return an IFileSystemNode instead
    /// of void. Move has four overloads, one for each node/path pairing, while Copy has only the
    /// two mixed ones.
    /// </summary>
    internal interface IFileSystemProvider
        : IPropertyAccessor, lwbyd, System.IDisposable, ejboh
    {
        string Name { get; }

        itrao Capabilities { get; }

        object Tag { get; set; }

        IFileSystemNode CreateDirectory(IFileSystemNode parent, IFileSystemNode child);

        IFileSystemNode CreateDirectory(qeihj parent, IFileSystemNode child);

        IFileSystemNode Rename(IFileSystemNode node, string newName);

        IFileSystemNode Rename(qeihj path, string newName);

        IFileSystemNode CreateFile(IFileSystemNode parent, IFileSystemNode child);

        IFileSystemNode Move(IFileSystemNode source, qeihj target);

        IFileSystemNode Move(qeihj source, IFileSystemNode target);

        IFileSystemNode Move(IFileSystemNode source, IFileSystemNode target);

        IFileSystemNode Move(qeihj source, qeihj target);

        IFileSystemNode Copy(qeihj source, IFileSystemNode target);

        IFileSystemNode Copy(IFileSystemNode source, qeihj target);

        IFileSystemNode Delete(IFileSystemNode node);

        IFileSystemNode Delete(qeihj path);

        llvpo OpenContent(qeihj path, rfetx mode);

        llvpo OpenContent(IFileSystemNode node, rfetx mode);

        IFileSystemNode SaveContent(qeihj path, llvpo content);

        IFileSystemNode SaveContent(IFileSystemNode node, llvpo content);

        IFileSystemNode SetTimes(IFileSystemNode node, sbpzz times);

        IFileSystemNode SetTimes(qeihj path, sbpzz times);

        long GetLength(IFileSystemNode node);

        long GetLength(qeihj path);

        sbpzz GetTimes(IFileSystemNode node);

        sbpzz GetTimes(qeihj path);

        derya GetAttributes(IFileSystemNode node);

        derya GetAttributes(qeihj path);

        IFileSystemNode SetAttributes(IFileSystemNode node, derya attributes);

        IFileSystemNode SetAttributes(qeihj path, derya attributes);

        /// <summary>
        /// Both GetChildren overloads filter by node type with totjb.ipkye as the default. TNode
        /// must be a reference type that implements IFileSystemNode.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(IFileSystemNode parent, totjb nodeType = totjb.ipkye) where TNode : class, IFileSystemNode;

        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(qeihj parent, totjb nodeType = totjb.ipkye) where TNode : class, IFileSystemNode;

        qeihj GetPath(IFileSystemNode node);
    }

    /// <summary>
    /// Single-bit flags from 1 up to 67108864 (bit 26). The values 32768 and 16777216 have no name,
    /// so they survive a cast but print as numbers.
    /// </summary>
    [System.Flags]
    internal enum CapabilityFlags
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
    /// Members are the single bits 1 through 128, so combinations such as Bit0 | Bit2 (5) are valid
    /// values. Without a Flags attribute, though, ToString prints 5 rather than the member names.
    /// </summary>
    public enum ProtocolMask
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
    }

    /// <summary>
    /// Decode and Encode convert between raw bytes and an ejxaq value in opposite directions.
    /// </summary>
    internal interface IKeyBlobCodec
    {
        ejxaq Decode(byte[] data);

        byte[] Encode(ejxaq value);
    }

    /// <summary>
    /// All is 1575 = 1024+512+32+4+2+1, exactly the union of the six declared bits, so value &amp;
    /// ~All isolates any undeclared bits.
    /// </summary>
    [System.Flags]
    internal enum ValidationFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit5 = 32,
        Bit9 = 512,
        Bit10 = 1024,
        All = 1575,
    }

    /// <summary>
    /// None is explicitly zero, so an unset result reads as None rather than Success or Failure.
    /// </summary>
    internal enum ResultKind
    {
        None = 0,
        Success = 1,
        Failure = 2,
    }

    internal enum ActivityState
    {
        Idle,
        Active,
        Closed,
    }

    /// <summary>
    /// Engine0, Engine1 and Native take 0, 1 and 2 by position, and Default sits outside that run
    /// at -1. Native remains declared, so the value 2 stays valid even though naming it raises an
    /// obsolete warning.
    /// </summary>
    public enum ChainEngine
    {
        Engine0,
        Engine1,
        [System.Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.")]
        Native,
        Default = -1,
    }

    /// <summary>
    /// Exposes the key algorithm both as a string and as an AsymmetricKeyAlgorithmId, along with
    /// the key size.
    /// </summary>
    internal interface IKeyInfo
    {
        string AlgorithmName { get; }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
        int KeySize { get; }
    }

    public enum StoreScope
    {
        CurrentUser,
        LocalMachine,
    }

    internal enum HandshakeStage
    {
        None = 0,
        Started = 1,
        Negotiated = 2,
        Completed = 3,
    }

    /// <summary>
    /// Receives an array window as one value carrying array, offset and count, and returns an int.
    /// </summary>
    internal delegate int SegmentReader<T>(System.ArraySegment<T> segment);

    /// <summary>
    /// Constants of type mgqho with the values 65536 (bit 16) and 131072 (bit 17), written as casts
    /// so they combine with that type's members.
    /// </summary>
    internal static class ExtraFlags
    {
        public const mgqho Bit16 = (mgqho)65536;

        public const mgqho Bit17 = (mgqho)131072;
    }

    /// <summary>
    /// Levels are spaced by 10, and Off is int.MaxValue, so Off is above every other level in a
    /// numeric comparison.
    /// </summary>
    public enum LogLevel
    {
        Verbose = 10,
        Debug = 20,
        Info = 30,
        Error = 40,
        Off = 2147483647,
    }

    /// <summary>
    /// Block16 is declared first but None holds zero, so default(BlockAlignment) is None.
    /// </summary>
    public enum BlockAlignment
    {
        Block16 = 16,
        None = 0,
    }

    /// <summary>
    /// A node enumerates as a sequence of nodes, and each member that changes state returns an
    /// IFileSystemNode, so callers may need to replace their reference with the result. FileSystem
    /// links back to the provider, whose overloads also accept this node.
    /// </summary>
    internal interface IFileSystemNode
        : System.Collections.Generic.IEnumerable<IFileSystemNode>,
          System.Collections.IEnumerable
    {
        IFileSystemProvider FileSystem { get; }

        string Name { get; }

        string FullName { get; }

        string Extension { get; }

        qeihj Path { get; }

        totjb NodeType { get; }

        IFileSystemNode Parent { get; }

        bool Exists { get; }

        bool IsFile { get; }

        bool IsDirectory { get; }

        bool IsRoot { get; }

        long Length { get; }

        sbpzz Times { get; }

        derya Attributes { get; }

        bool IsReadOnly { get; }

        object Context { get; set; }

        vmnzz Metadata { get; }

        System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren();

        System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren(totjb nodeType);

        llvpo GetContent(rfetx mode);

        IFileSystemNode Delete();

        IFileSystemNode Refresh();

        IFileSystemNode Rename(string newName);

        IFileSystemNode CreateDirectory(IFileSystemNode child);

        IFileSystemNode CreateFile(IFileSystemNode child);

        IFileSystemNode SetContent(llvpo content);

        IFileSystemNode SetTimes(sbpzz times);

        IFileSystemNode SetAttributes(derya attributes);

        bool HasChildren();

        IFileSystemNode Update(truhk change);

        bool ContainsChild(System.Func<IFileSystemNode, bool> predicate);
    }

    internal delegate int SegmentWriter<T>(System.ArraySegment<T> segment);

    /// <summary>
    /// Zero is Low, so an unset priority is Low.
    /// </summary>
    internal enum Priority
    {
        Low = 0,
        Normal = 1,
        High = 2,
    }

    /// <summary>
    /// Two asymmetric key algorithm id values cast from the integers 9 and 10. Being const, they
    /// can serve as switch case labels.
    /// </summary>
    internal static class KeyAlgorithmIds
    {
        public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Id9 = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;

        public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Id10 = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)10;
    }

    [System.Flags]
    internal enum InternalPermissionFlags
    {
        Bit7 = 128,
        Bit6 = 64,
        Bit5 = 32,
        Bit4 = 16,
        Bit3 = 8,
        Bit2 = 4,
        Bit1 = 2,
        Bit0 = 1,
        Bit15 = 32768,
    }

    internal static class SymmetricAlgorithmIds
    {
        /// <summary>
        /// A symmetric key algorithm id cast from the integer 7. Being const, it can serve as a
        /// switch case label.
        /// </summary>
        public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Id7 = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
    }

    internal interface IEnabledState
    {
        bool IsEnabled { get; }
    }

    /// <summary>
    /// Create takes the same arguments as Initialize but returns an ICipherEngine instead of void.
    /// Process works on a range of a buffer, and Finish writes to an npdjs.
    /// </summary>
    internal interface ICipherEngine
    {
        void Initialize(hdjjx key, bool encrypt, int blockSize);

        ICipherEngine Create(hdjjx key, bool encrypt, int blockSize);

        void Process(byte[] buffer, int offset, int count);

        void Reset();

        void Finish(npdjs output);
    }

    /// <summary>
    /// Holds SSH-style algorithm identifier strings. The ECDSA and ECDH curve names start with
    /// EcdsaPrefix or EcdhPrefix followed by "sha2-", so a prefix check groups them. The Oid
    /// variants carry a dotted identifier where the other names carry a curve name.
    /// </summary>
    internal static class AlgorithmNames
    {
        public const string EcdsaPrefix = "ecdsa-";

        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";

        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";

        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";

        public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";

        public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";

        public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";

        public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";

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

        public const string MlKem = "mlkem";

        public const string MlKem512 = "mlkem512";

        public const string MlKem768 = "mlkem768";

        public const string MlKem1024 = "mlkem1024";

        public const string MlDsa = "mldsa";

        public const string MlDsa44 = "mldsa44";

        public const string MlDsa65 = "mldsa65";

        public const string MlDsa87 = "mldsa87";

        /// <summary>
        /// These two names are upper case, unlike the rest, so ordinal comparisons must match their
        /// case.
        /// </summary>
        public const string MlDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";

        public const string MlDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";

        public const string SshMlDsa44 = "ssh-mldsa-44";

        public const string SshMlDsa65 = "ssh-mldsa-65";

        public const string SshMlDsa87 = "ssh-mldsa-87";

        public const string SshMlDsa44Ed25519 = "ssh-mldsa44-ed25519";

        public const string SshMlDsa87P384 = "ssh-mldsa87-p384";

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

        /// <summary>
        /// Joins the parts in names such as "ecdsa-sha2-nistp256", whose three parts split on this
        /// string.
        /// </summary>
        public const string Separator = "-";

        public const string X509SignDss = "x509v3-sign-dss";

        public const string X509SignRsa = "x509v3-sign-rsa";
    }

    /// <summary>
    /// The callback receives each segment together with the state object passed to
    /// ReadSegmentsAsync, and returns a Task.
    /// </summary>
    internal interface ISegmentSource<T>
    {
        System.Threading.Tasks.Task ReadSegmentsAsync(System.Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> callback, object state);
    }

    /// <summary>
    /// Level is read-write. The second Write overload adds the byte range that starts at offset and
    /// runs for length bytes of buffer.
    /// </summary>
    public interface ILogWriter
    {
        LogLevel Level { get; set; }

        void Write(LogLevel level, System.Type objectType, int objectId, string area, string message);

        void Write(LogLevel level, System.Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
    }
}
