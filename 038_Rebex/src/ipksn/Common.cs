/*
 * Shared contracts, constants and enums that other parts of the program build on; none of it has
 * executable logic. The interfaces describe three areas: a virtual file system (nodes, a provider
 * that resolves and changes them, factories and filters), cryptography (block, symmetric and AEAD
 * ciphers, signing, key agreement, key conversion and ASN.1 writing), and I/O plumbing (SSH-style
 * readers, async readers, writers and queues). The string constants hold SSH algorithm and
 * elliptic-curve identifiers. Several static classes cast a bare integer to a library enum to fix
 * a default, so those defaults follow the numeric values of the library enums.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace ipksn
{
    /// <summary>
    /// Pairs a capability flag with the async write, so a caller can test CanWriteAsync before
    /// choosing this path over a synchronous one.
    /// </summary>
    internal interface IAsyncWriter
    {
        bool CanWriteAsync { get; }
        Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);
    }

    /// <summary>
    /// A file-system entry that is also enumerable as a sequence of INode. Every mutating member
    /// returns an INode instead of void, so callers carry on with the node the operation returns.
    /// </summary>
    internal interface INode : System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        IFileSystemProvider FileSystem { get; }
        string Name { get; }
        string DisplayName { get; }
        string Extension { get; }
        xhzsk Path { get; }
        Rebex.IO.FileSystem.NodeType NodeType { get; }
        INode Parent { get; }
        bool IsFile { get; }
        bool IsDirectory { get; }
        bool IsRootDirectory { get; }
        bool Exists { get; }
        long Length { get; }
        Rebex.IO.FileSystem.NodeAttributes Attributes { get; }
        Rebex.IO.FileSystem.NodeTimeInfo TimeInfo { get; }
        bool IsReadOnly { get; }
        /// <summary>
        /// Tag is the one settable member, a free slot for caller data that the other members do
        /// not take as input.
        /// </summary>
        object Tag { get; set; }
        balhs NodeContext { get; }
        System.Collections.Generic.IEnumerable<INode> GetChildren();
        System.Collections.Generic.IEnumerable<INode> GetChildren(Rebex.IO.FileSystem.NodeType nodeType);
        Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);
        /// <summary>
        /// Delete, Create, Rename, CopyTo, MoveTo and the Set* methods all return INode. CopyTo and
        /// MoveTo take the target as a node, not as a path.
        /// </summary>
        INode Delete();
        INode Create();
        INode Rename(string newName);
        INode CopyTo(INode target);
        INode MoveTo(INode target);
        INode SetContent(Rebex.IO.FileSystem.NodeContent content);
        INode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);
        INode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
        bool IsValid();
        /// <summary>
        /// Takes the new parent as an IDirectoryNode, so only a directory can be given as the
        /// parent of the clone.
        /// </summary>
        INode CloneWithParent(IDirectoryNode parent);
        /// <summary>
        /// The caller supplies the test as a predicate over INode; the result is a single bool.
        /// </summary>
        bool AnyAncestor(System.Func<INode, bool> predicate);
    }

    /// <summary>
    /// Single-bit values 1, 2, 4 and 8 marked [Flags], so they can be OR-ed; None (0) is the empty
    /// set.
    /// </summary>
    [Flags]
    internal enum AccessFlags
    {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
    }

    /// <summary>
    /// Synchronous segment callback returning an int. AsyncSegmentReader and the two writer
    /// delegates have the same shape.
    /// </summary>
    internal delegate int SegmentReader<T0>(System.ArraySegment<T0> segment);

    /// <summary>
    /// Protocol identifier strings compared as exact text, so their spelling and case must not
    /// change.
    /// </summary>
    internal static class SshAlgorithmNames
    {
        /// <summary>
        /// Each prefix is the leading part of the full names after it; for example "ecdsa-" begins
        /// every Ecdsa* constant, and "ecdh-" begins every Ecdh* constant.
        /// </summary>
        public const string EcdsaPrefix = "ecdsa-";
        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
        public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
        public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
        public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
        public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// The curve is written as the dotted object identifier 1.3.132.0.10 rather than a curve
        /// name, so it is kept as a separate constant beside EcdsaSecp256K1. EcdhSecp256K1Oid
        /// follows the same pattern.
        /// </summary>
        public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
        public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";

        public const string EcdhPrefix = "ecdh-";
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";
        public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";
        public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";
        public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";
        public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";
        public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";
        public const string EcdhCurve25519 = "ecdh-sha2-curve25519";

        public const string SshEd25519 = "ssh-ed25519";
        public const string Curve25519Sha256 = "curve25519-sha256";

        /// <summary>
        /// Unlike the ECDSA and ECDH prefixes, "mlkem" and "mldsa" carry no hyphen, because the
        /// full names such as "mlkem768" run the parameter number straight on.
        /// </summary>
        public const string MlKemPrefix = "mlkem";
        public const string MlKem512 = "mlkem512";
        public const string MlKem768 = "mlkem768";
        public const string MlKem1024 = "mlkem1024";
        public const string MlDsaPrefix = "mldsa";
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

        /// <summary>
        /// The same hyphen used inside the names above.
        /// </summary>
        public const string Separator = "-";

        /// <summary>
        /// Certificate-based variants, distinct from the plain "ssh-dss" and "ssh-rsa" names.
        /// </summary>
        public const string X509SignDss = "x509v3-sign-dss";
        public const string X509SignRsa = "x509v3-sign-rsa";
    }

    /// <summary>
    /// Creates nodes of three kinds under a parent directory. Each call receives the parent and a
    /// context object of type balhs, the same type INode exposes as NodeContext.
    /// </summary>
    internal interface INodeFactory
    {
        hxqlv CreateNode(string name, IDirectoryNode parent, balhs context);
        yydta CreateFile(string name, IDirectoryNode parent, balhs context);
        IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, balhs context);
    }

    /// <summary>
    /// Resolves paths of type xhzsk to nodes. The generic overloads constrain TNode to a class
    /// implementing INode, so one call both looks up a node and fixes the type it returns.
    /// </summary>
    internal interface INodeResolver
    {
        System.Collections.Generic.IEnumerable<INode> GetNodes(System.Collections.Generic.IEnumerable<xhzsk> paths);
        System.Collections.Generic.IEnumerable<TNode> GetNodes<TNode>(System.Collections.Generic.IEnumerable<xhzsk> paths) where TNode : class, INode;
        INode GetNode(xhzsk path);
        TNode GetNode<TNode>(xhzsk path) where TNode : class, INode;
        bool Exists(xhzsk path);
        bool Exists(INode node);
        IDirectoryNode GetRoot();
    }

    /// <summary>
    /// Converts between the library's PrivateKeyInfo and the program's own key types. A password is
    /// passed in both directions.
    /// </summary>
    internal interface IPrivateKeyConverter
    {
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ToPrivateKeyInfo(hwerr key, string password);
        vlsph FromPrivateKeyInfo(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey, string password);
    }

    /// <summary>
    /// Shape of a symmetric algorithm: key, IV and key size as properties, LegalKeySizes for valid
    /// sizes, and encryptor or decryptor creation with or without an explicit key and IV.
    /// </summary>
    internal interface ISymmetricCipher
    {
        byte[] Key { get; set; }
        byte[] IV { get; set; }
        int KeySize { get; set; }
        KeySizes[] LegalKeySizes { get; }
        System.Security.Cryptography.ICryptoTransform CreateEncryptor();
        System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        System.Security.Cryptography.ICryptoTransform CreateDecryptor();
        System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
    }

    internal interface IBinaryEncodable
    {
        byte[] Encode();
    }

    /// <summary>
    /// WriteHeader takes the content length up front, and so does CreateNested, so each length must
    /// be known before any data is written. CreateNested returns another IAsn1Writer for the inner
    /// content.
    /// </summary>
    internal interface IAsn1Writer
    {
        void WriteHeader(Asn1Tag tag, bool constructed, int length);
        IAsn1Writer CreateNested(Asn1Tag tag, bool constructed, int length);
        void WriteData(byte[] buffer, int offset, int count);
        void Close();
        void WriteObject(wpmub value);
    }

    /// <summary>
    /// Named single bits 0 to 17 plus three combined masks. The enum has no [Flags] attribute, but
    /// the masks are still built by OR-ing bits.
    /// </summary>
    internal enum SettingFlags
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
        Bit15 = 32768,
        Bit16 = 65536,
        Bit17 = 131072,
        /// <summary>
        /// 15728816 is 0xF000B0: bits 4, 5 and 7 (16 + 32 + 128 = 176) plus bits 20 to 23
        /// (15728640). Bits 20 to 23 have no single-bit member of their own.
        /// </summary>
        GroupA = 15728816,
        /// <summary>
        /// 251658296 is 0xF000038: bits 3, 4 and 5 (8 + 16 + 32 = 56) plus bits 24 to 27
        /// (251658240). It overlaps GroupA in bits 4 and 5.
        /// </summary>
        GroupB = 251658296,
        /// <summary>
        /// 2147483647 is int.MaxValue, so it sets bits 0 to 30, which covers every other member.
        /// </summary>
        All = 2147483647,
    }

    internal interface IKeyHandler
    {
        void Handle(hwerr key);
    }

    /// <summary>
    /// One bit per file operation, so a permission set is the OR of its members.
    /// </summary>
    [Flags]
    internal enum PermissionFlags
    {
        Read = 1,
        Write = 2,
        Create = 4,
        Delete = 8,
        List = 16,
        Rename = 32,
        Attributes = 64,
        /// <summary>
        /// 111 = 1 + 2 + 4 + 8 + 32 + 64, which is Read, Write, Create, Delete, Rename and
        /// Attributes. List (16) is the only member left out.
        /// </summary>
        Default = 111,
    }

    /// <summary>
    /// Works on one block at a time. Input and output are each given as an array plus an offset, so
    /// a single buffer can serve as both.
    /// </summary>
    internal interface IBlockCipher
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }

    internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T0>(System.ArraySegment<T0> segment);

    /// <summary>
    /// Single-bit flags with gaps (no 2048 to 16384) plus preset combinations of them.
    /// </summary>
    [Flags]
    internal enum FeatureFlags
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
        /// <summary>
        /// 33 = Flag32 | Flag1, 65 = Flag64 | Flag1, and 97 = Flag64 | Flag32 | Flag1.
        /// </summary>
        Preset33 = 33,
        Preset65 = 65,
        Preset97 = 97,
        /// <summary>
        /// 193 = Flag128 | Flag64 | Flag1, and 1052 = Flag1024 | Flag16 | Flag8 | Flag4.
        /// </summary>
        Preset193 = 193,
        Preset1052 = 1052,
    }

    /// <summary>
    /// Byte-backed, so a value takes one byte wherever it is stored. ByteMode has the same layout.
    /// </summary>
    internal enum ByteState : byte
    {
        None = 0,
        First = 1,
        Second = 2,
    }

    /// <summary>
    /// The callback's second parameter is the object passed in as state, so a caller can send data
    /// to a static callback without capturing it in a closure.
    /// </summary>
    internal interface IBufferedSource<T0>
    {
        Task ProcessAsync(System.Func<System.ArraySegment<T0>, object, Task> callback, object state);
    }

    /// <summary>
    /// Numeric values equal the standard Windows system error codes, for example 2 for file not
    /// found and 183 for already exists, so raw OS error numbers can be cast to this enum directly.
    /// </summary>
    internal enum Win32Error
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
        InvalidDirectoryName = 267,
    }

    /// <summary>
    /// Generic lookup of a capability by type; the class constraint limits TInterface to reference
    /// types.
    /// </summary>
    internal interface IInterfaceProvider
    {
        TInterface GetInterface<TInterface>() where TInterface : class;
    }

    /// <summary>
    /// Curve identifier strings. Some pairs name the same curve in different schemes; secp256r1 and
    /// nistp256 are the SEC and NIST names of one curve.
    /// </summary>
    internal static class CurveNames
    {
        public const string None = "none";
        public const string NistP256 = "nistp256";
        public const string NistP384 = "nistp384";
        public const string NistP521 = "nistp521";
        public const string BrainpoolP256R1 = "brainpoolp256r1";
        public const string BrainpoolP384R1 = "brainpoolp384r1";
        public const string BrainpoolP512R1 = "brainpoolp512r1";
        public const string Secp256K1 = "secp256k1";
        public const string Secp256R1 = "secp256r1";
        public const string Secp384R1 = "secp384r1";
        public const string Secp521R1 = "secp521r1";
        public const string Curve25519 = "curve25519";
        /// <summary>
        /// x25519 and ed25519 are listed separately from curve25519; the first is the key-agreement
        /// form and the second the signature form.
        /// </summary>
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }

    internal enum ProcessingState
    {
        None = 0,
        Pending = 1,
        Running = 2,
        Completed = 3,
        Failed = 4,
    }

    /// <summary>
    /// Positive values are the ASN.1 universal tag numbers, for example Integer 2, Sequence 16 and
    /// Set 17.
    /// </summary>
    internal enum Asn1Tag
    {
        /// <summary>
        /// The negative members are not universal tags. Being negative, they can never clash with a
        /// real tag number.
        /// </summary>
        Choice = -4,
        Implicit = -3,
        Explicit = -2,
        Any = -1,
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
        TeletexString = 20,
        IA5String = 22,
        UtcTime = 23,
        GeneralizedTime = 24,
        GraphicString = 25,
        VisibleString = 26,
        GeneralString = 27,
        UniversalString = 28,
        BmpString = 30,
        /// <summary>
        /// Listed last but numbered 12, between Enumerated (10) and Sequence (16); member order
        /// here does not follow tag order.
        /// </summary>
        Utf8String = 12,
    }

    /// <summary>
    /// Sequential reader over a buffer. Each typed read presumably moves Position on, and Position
    /// can also be set directly, and Skip moves past bytes.
    /// </summary>
    internal interface ISshReader : System.IDisposable
    {
        int Length { get; }
        int Position { get; set; }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] buffer, int offset, int count);
        byte[] ReadBytes(int count);
        fouyj<byte> ReadSegment(int count);
        byte[] ReadRemaining();
        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();
        byte[] ReadBlob();
        string ReadString();
        string ReadAsciiString();
        string[] ReadNameList();
        byte[] ReadMpint();
        string ReadUtf8String();
        /// <summary>
        /// The fouyj&lt;byte&gt; variants return a segment rather than a new array. ReadBlobInto
        /// takes the destination as a segment.
        /// </summary>
        fouyj<byte> ReadBlobSegment();
        fouyj<byte> ReadMpintSegment();
        fouyj<byte> ReadBlobInto(fouyj<byte> buffer);
    }

    internal enum ThreeState
    {
        None = 0,
        First = 1,
        Second = 2,
    }

    /// <summary>
    /// Adds a single receive call that takes an ArraySegment and returns a count.
    /// </summary>
    internal interface IAsyncReceiver : dzeel, System.IDisposable, hgeop
    {
        Task<int> ReceiveAsync(ArraySegment<byte> data);
    }

    /// <summary>
    /// Adds typed child listing and the ability to add a child node. GetFileSystem duplicates the
    /// FileSystem property inherited from INode.
    /// </summary>
    internal interface IDirectoryNode : INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
        System.Collections.Generic.IEnumerable<yydta> GetFiles();
        INode AddChild(INode child);
        IFileSystemProvider GetFileSystem();
    }

    internal static class SignatureFormats
    {
        /// <summary>
        /// Cast from the integer 3, so the default is whichever SignatureFormat member has that
        /// value; renumbering that enum would change this default.
        /// </summary>
        public const SignatureFormat Default = (SignatureFormat)3;
    }

    /// <summary>
    /// Index and Length are long, so the buffer's size is not limited by int.
    /// </summary>
    internal interface IByteBuffer
    {
        byte[] ToArray();
        void WriteTo(System.IO.Stream output);
        byte GetByte(long index);
        long Length { get; }
    }

    internal interface IPropertyAccessor
    {
        T GetValue<T>(object target, string name);
        void SetValue<T>(object target, string name, T value);
    }

    internal enum ByteMode : byte
    {
        None = 0,
        First = 1,
        Second = 2,
    }

    /// <summary>
    /// The tag length is bounded by the minimum and maximum, and the nonce size is fixed at 12. The
    /// shared message text lets every failed tag check report the same wording.
    /// </summary>
    internal static class AeadConstants
    {
        public const int MinTagSize = 8;
        public const int MaxTagSize = 16;
        public const int NonceSize = 12;
        public const int BlockSize = 16;
        public const string TagCheckFailedMessage = "Authentication tag check failed.";
    }

    /// <summary>
    /// GenerateKeyPair returns both halves through out parameters. ComputeSharedSecret takes only
    /// the peer's public key, so it works from a private key held by the instance.
    /// </summary>
    internal interface IKeyAgreement
    {
        byte[] ComputeSharedSecret(byte[] otherPublicKey);
        void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
    }

    /// <summary>
    /// No member is 0, so default(Direction) is a value with no name. Side, Level and Priority also
    /// start at 1.
    /// </summary>
    internal enum Direction
    {
        Inbound = 1,
        Outbound = 2,
    }

    internal static class SymmetricAlgorithms
    {
        /// <summary>
        /// Cast from the integer 7; it is bound to the numeric value of a SymmetricKeyAlgorithmId
        /// member, not to its name. The same holds for HashingAlgorithms.Default, cast from 9.
        /// </summary>
        public const SymmetricKeyAlgorithmId Default = (SymmetricKeyAlgorithmId)7;
    }

    /// <summary>
    /// Signs and verifies whole data. ISignatureAlgorithm below works on a hash that has already
    /// been computed.
    /// </summary>
    internal interface ISigner
    {
        byte[] Sign(byte[] data, hgkwr parameters);
        bool Verify(byte[] data, byte[] signature, hgkwr parameters);
    }

    /// <summary>
    /// Like SetValue, but returns an INode, matching the node mutators that return the resulting
    /// node.
    /// </summary>
    internal interface INodePropertyAccessor : IPropertyAccessor
    {
        INode SetNodeValue<T>(INode node, string name, T value);
    }

    /// <summary>
    /// A parsed value together with a flag telling whether it appeared in quotes.
    /// </summary>
    internal struct ParsedToken
    {
        public string Value;
        public bool IsQuoted;
    }

    internal enum Side
    {
        Client = 1,
        Server = 2,
    }

    internal interface IDispatcher
    {
        void Invoke(System.Action action);
    }

    internal enum ConnectionState
    {
        None = 0,
        Open = 1,
        Closed = 2,
    }

    internal interface IHashTransform
    {
        byte[] Compute(byte[] data);
    }

    internal enum TransferState
    {
        None = 0,
        Active = 1,
        Done = 2,
    }

    /// <summary>
    /// Offers both sync and async enqueue. Dequeue is async only and takes a cancellation token;
    /// ToArray returns the items as an array.
    /// </summary>
    internal interface IAsyncQueue<T0> : System.IDisposable
    {
        void Enqueue(T0 item);
        Task EnqueueAsync(T0 item);
        Task<T0> DequeueAsync(CancellationToken cancellationToken);
        T0[] ToArray();
    }

    internal interface IKeyDeriverFactory
    {
        Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
    }

    /// <summary>
    /// Explicit layout puts all three array references at offset 0, so they share one slot.
    /// Assigning one field and reading another gives the same array object seen with a different
    /// element type, without copying it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    internal struct ArrayUnion
    {
        [System.Runtime.InteropServices.FieldOffset(0)] public byte[] Bytes;
        [System.Runtime.InteropServices.FieldOffset(0)] public ulong[] UInt64s;
        [System.Runtime.InteropServices.FieldOffset(0)] public uint[] UInt32s;
    }

    [Flags]
    internal enum ToggleFlags
    {
        None = 0,
        Enabled = 1,
    }

    internal enum Level
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
    }

    internal interface IKeyContainer
    {
        System.Security.Cryptography.CspParameters GetCspParameters();
        PublicKeyInfo GetPublicKeyInfo();
        PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
    }

    internal enum Priority
    {
        Low = 1,
        Normal = 2,
        High = 3,
    }

    internal enum ResultKind
    {
        None = 0,
        Success = 1,
        Failure = 2,
    }

    /// <summary>
    /// Combines resolution, node creation, property access and disposal in one object. Most
    /// operations come in overloads taking an INode or a path of type xhzsk.
    /// </summary>
    internal interface IFileSystemProvider : IPropertyAccessor, INodeFactory, System.IDisposable, INodeResolver
    {
        string Name { get; }
        tphvn Capabilities { get; }
        object Tag { get; set; }
        INode AddNode(INode node, INode parent);
        INode AddNode(xhzsk path, INode parent);
        INode RenameNode(INode node, string newName);
        INode RenameNode(xhzsk path, string newName);
        INode CopyNode(INode source, INode target);
        INode CopyNode(INode source, xhzsk target);
        INode CopyNode(xhzsk source, INode target);
        INode MoveNode(INode source, INode target);
        INode MoveNode(xhzsk source, xhzsk target);
        INode MoveNode(xhzsk source, INode target);
        INode MoveNode(INode source, xhzsk target);
        INode DeleteNode(INode node);
        INode DeleteNode(xhzsk path);
        Rebex.IO.FileSystem.NodeContent GetContent(xhzsk path, Rebex.IO.FileSystem.NodeContentParameters parameters);
        Rebex.IO.FileSystem.NodeContent GetContent(INode node, Rebex.IO.FileSystem.NodeContentParameters parameters);
        INode SetContent(xhzsk path, Rebex.IO.FileSystem.NodeContent content);
        INode SetContent(INode node, Rebex.IO.FileSystem.NodeContent content);
        INode SetAttributes(INode node, Rebex.IO.FileSystem.NodeAttributes attributes);
        INode SetAttributes(xhzsk path, Rebex.IO.FileSystem.NodeAttributes attributes);
        long GetLength(INode node);
        long GetLength(xhzsk path);
        Rebex.IO.FileSystem.NodeAttributes GetAttributes(INode node);
        Rebex.IO.FileSystem.NodeAttributes GetAttributes(xhzsk path);
        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(INode node);
        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(xhzsk path);
        INode SetTimeInfo(INode node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
        INode SetTimeInfo(xhzsk path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
        /// <summary>
        /// nodeType defaults to NodeType.All, so leaving it out returns every kind of child.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(INode parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, INode;
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(xhzsk parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, INode;
        /// <summary>
        /// The opposite of INodeResolver.GetNode, turning a node back into its path.
        /// </summary>
        xhzsk GetPath(INode node);
    }

    /// <summary>
    /// Adds Finish to the streaming transform; Finish writes final output at the given offset and
    /// returns an int.
    /// </summary>
    internal interface IAeadCipher : ICipherTransform, System.IDisposable
    {
        int Finish(byte[] output, int outputOffset);
    }

    internal interface IPrivateKeyFormatter
    {
        PrivateKeyInfo Decode(byte[] data);
        byte[] Encode(PrivateKeyInfo privateKey);
    }

    internal interface IReadOnlyProperties
    {
        object this[string key] { get; }
        System.Collections.Generic.ICollection<string> Keys { get; }
        System.Collections.Generic.ICollection<object> Values { get; }
        bool ContainsKey(string key);
        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
    }

    internal delegate Task<int> AsyncSegmentWriter<T0>(System.ArraySegment<T0> segment);

    internal interface IKeyAlgorithmFactory
    {
        gizzi Create();
        gizzi Create(PrivateKeyInfo privateKey);
        gizzi Create(PublicKeyInfo publicKey);
    }

    internal interface ISignatureAlgorithm
    {
        bool SupportsHash(hgkwr parameters);
        byte[] SignHash(byte[] hash, hgkwr parameters);
        bool VerifyHash(byte[] hash, byte[] signature, hgkwr parameters);
    }

    /// <summary>
    /// Unknown is -1 and no member is 0, so default(Comparison) matches none of the three results.
    /// </summary>
    internal enum Comparison
    {
        Unknown = -1,
        Equal = 1,
        Different = 2,
    }

    /// <summary>
    /// Save and Load both take an lzqyp, and State exposes one. It also inherits the .NET
    /// deserialization callback.
    /// </summary>
    internal interface ISerializableState : System.Runtime.Serialization.IDeserializationCallback
    {
        lzqyp State { get; }
        void Save(lzqyp state);
        void Load(lzqyp state);
    }

    internal enum Stage
    {
        None = 0,
        Started = 1,
        InProgress = 2,
        Finishing = 3,
        Finished = 4,
    }

    /// <summary>
    /// Link takes another ILinkable, so both ends share the same contract.
    /// </summary>
    internal interface ILinkable
    {
        void Release();
        void Link(ILinkable other);
    }

    /// <summary>
    /// Add, Remove and Contains work on FileSystemItem objects, while IsMatch works on a path
    /// string.
    /// </summary>
    internal interface IItemFilter
    {
        void Add(Rebex.IO.FileSystemItem item);
        void Remove(Rebex.IO.FileSystemItem item);
        bool Contains(Rebex.IO.FileSystemItem item);
        bool IsMatch(string path);
    }

    internal delegate int SegmentWriter<T0>(System.ArraySegment<T0> segment);

    internal enum Mode
    {
        None = 0,
        Primary = 1,
        Secondary = 2,
    }

    /// <summary>
    /// Every operation takes the same muoxt parameters, so a caller can test IsSupported with the
    /// exact parameters it will then pass to Encrypt or Decrypt.
    /// </summary>
    internal interface IKeyWrapAlgorithm
    {
        bool IsSupported(muoxt parameters);
        byte[] Encrypt(byte[] data, muoxt parameters);
        byte[] Decrypt(byte[] data, muoxt parameters);
    }

    internal enum Outcome
    {
        None = 0,
        Accepted = 1,
        Rejected = 2,
    }

    /// <summary>
    /// Streaming AEAD transform. Nonce and associated data are set through separate calls, and
    /// Transform processes a range of input into output and returns an int.
    /// </summary>
    internal interface ICipherTransform : System.IDisposable
    {
        int InputBlockSize { get; }
        void SetNonce(byte[] nonce);
        void SetAssociatedData(byte[] data);
        int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }

    /// <summary>
    /// One-shot form: nonce, associated data, input, output and tag all arrive in a single Process
    /// call as fouyj&lt;byte&gt; segments.
    /// </summary>
    internal interface IAeadTransform : System.IDisposable
    {
        int Process(fouyj<byte> nonce, fouyj<byte> associatedData, fouyj<byte> input, fouyj<byte> output, fouyj<byte> tag);
    }

    internal static class HashingAlgorithms
    {
        public const HashingAlgorithmId Default = (HashingAlgorithmId)9;
    }

    internal interface IPropertyContainer
    {
        IReadOnlyProperties Properties { get; }
    }

    internal interface IAsyncReader
    {
        bool CanReadAsync { get; }
        Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);
    }

    /// <summary>
    /// Members are declared from high bit to low, which has no effect on their values. Bit15
    /// (32768) is the only one above bit 7.
    /// </summary>
    [Flags]
    internal enum BitFlags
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

    internal interface IConnectionHandler
    {
        void Attach(srjsq connection);
        Task CloseAsync(bool graceful);
    }

    internal enum Availability
    {
        None = 0,
        Partial = 1,
        Full = 2,
    }

    internal enum Switch
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Single bits 0 to 26 with gaps; bits 15 and 24 have no member.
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
    /// Each method builds a different kind of cipher object from the same pair of key bytes and
    /// rvdkt parameters.
    /// </summary>
    internal interface ICipherFactory
    {
        IAeadCipher CreateCipher(byte[] key, rvdkt parameters);
        ieymv CreateEncryptor(byte[] key, rvdkt parameters);
        eyrje CreateDecryptor(byte[] key, rvdkt parameters);
        IAeadTransform CreateAeadTransform(byte[] key, rvdkt parameters);
    }
}
