/*
 * Declares the shared vocabulary of the surrounding library. It holds enums for states, options,
 * bit flags and error codes, interfaces for file trees, packet reading, ciphers, hashes, keys and
 * async I/O, a few plain data structs and some constant holders. The only type with behavior is
 * SerializedValue, which keeps one value behind a lock and hands it, with a setter delegate, to
 * work items it passes to a scheduler object. No other type here holds state or calls another; the
 * interfaces only fix method shapes that other code implements and consumes. Several flag enums
 * define composite members whose numbers are unions of their single-bit members, worked out at
 * each one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
namespace jtxij
{
    /// <summary>
    /// Wraps one TState value so that every read and write happens under a single monitor, and
    /// routes async work that needs the value through a scheduler. Callers read the value through
    /// Value. They can change it only through the constructor or through the StateSetter that Run
    /// hands to each work item.
    /// </summary>
    internal class SerializedValue<TState> : IDisposable
    {
        /// <summary>
        /// Current state. It is touched only inside lock(scheduler), in the Value getter and in
        /// SetValue.
        /// </summary>
        private TState value;
        /// <summary>
        /// Created with the instance and never replaced, so it serves both as the target of Run and
        /// as the monitor object for value. Because Value and SetValue lock this same object, a
        /// read never overlaps a write. It is released in Dispose.
        /// </summary>
        private readonly rhcwe scheduler = new rhcwe();
        public SerializedValue(TState initialValue)
        {
            // Goes through SetValue instead of assigning the field, so even the first write takes
            // the same lock as every later one.
            this.SetValue(initialValue);
        }
        public TState Value
        {
            get
            {
                // Locking on the scheduler orders this read after any completed SetValue on
                // another thread. With a multi-field struct TState, it also keeps the returned
                // copy from mixing fields of two writes.
                lock (this.scheduler)
                {
                    return this.value;
                }
            }
        }
        public void Dispose()
        {
            // Only the scheduler is disposed. The stored value stays in place, and Value still
            // returns it, because the getter only takes a monitor lock on the object.
            this.scheduler.Dispose();
        }
        public Task Run(Func<TState, SerializedValue<TState>.StateSetter, Task> work)
        {
            // The lambda itself, not its result, goes to the scheduler, with null as the second
            // argument. Value is read only when the lambda runs, so work receives whatever was
            // last set before that moment, not the value at the time Run was called. The
            // StateSetter wraps the private SetValue, and a new delegate is built each time the
            // lambda runs.
            return this.scheduler.yeptc(() => work(this.Value, new SerializedValue<TState>.StateSetter(this.SetValue)), null);
        }
        public Task<TResult> Run<TResult>(Func<TState, SerializedValue<TState>.StateSetter, Task<TResult>> work)
        {
            // Same flow as the non-generic Run, but for work that produces a TResult. The
            // scheduler's generic method gets the same null second argument, and its Task<TResult>
            // is returned as is.
            return this.scheduler.yjidm<TResult>(() => work(this.Value, new SerializedValue<TState>.StateSetter(this.SetValue)), null);
        }
        /// <summary>
        /// Private, so outside code can set the state only through the constructor or the
        /// StateSetter given to work. The lock pairs with the one in the Value getter.
        /// </summary>
        private void SetValue(TState newValue)
        {
            lock (this.scheduler)
            {
                this.value = newValue;
            }
        }
        /// <summary>
        /// Shape of the setter passed to work; invoking it stores the given state under the lock.
        /// </summary>
        public delegate void StateSetter(TState state);
    }
    /// <summary>
    /// Disabled is 0, so a field of this type left at its default reads as Disabled.
    /// </summary>
    public enum SwitchState : int
    {
        Disabled = 0,
        Enabled = 1,
    }
    /// <summary>
    /// No member has the value 0, so default(PaddingKind) is an unnamed value; the names start at
    /// Zeros = 1.
    /// </summary>
    public enum PaddingKind : int
    {
        Zeros = 1,
        Pkcs7 = 2,
        Iso10126 = 3,
    }
    internal enum ProcessingState : int
    {
        Idle = 0,
        Running = 1,
        Completed = 2,
    }
    internal interface INodeResolver
    {
        IEnumerable<INode> ResolveAll(IEnumerable<hieye> ids);
        IEnumerable<TNode> ResolveAll<TNode>(IEnumerable<hieye> ids) where TNode : class, INode;
        INode Resolve(hieye id);
        TNode Resolve<TNode>(hieye id) where TNode : class, INode;
        bool CanResolve(hieye id);
        bool Contains(INode node);
        waqiy CreateContext();
    }
    /// <summary>
    /// Extended (3) is the Basic bit 1 plus bit 2, and Full (5) is Basic plus bit 4. Full therefore
    /// does not contain Extended's bit 2: Full &amp; Extended is 1, not 3.
    /// </summary>
    [Flags]
    internal enum AccessFlags : int
    {
        None = 0,
        Basic = 1,
        Extended = 3,
        Full = 5,
    }
    internal interface IRegistry
    {
        void Register(awhdu item);
        void Unregister(awhdu item);
        bool IsRegistered(awhdu item);
        bool Contains(String name);
    }
    internal interface IFinalBlockTransform : IBlockTransform, IDisposable
    {
        int TransformFinal(byte[] output, int offset);
    }
    /// <summary>
    /// Values rise with priority from Lowest = 1 to Highest = 4, so numeric comparisons order them;
    /// 0 has no name.
    /// </summary>
    public enum PriorityLevel : int
    {
        Lowest = 1,
        Low = 2,
        High = 3,
        Highest = 4,
    }
    /// <summary>
    /// Each member is one bit of a long, from bit 0 (Legacy = 1) to bit 6 (Tls10ExtendedHash = 64),
    /// so any set of them combines into one value; for example, Tls12MasterKey | Tls12AesGcm is 24.
    /// </summary>
    [Flags]
    public enum KeyDerivationFeatures : long
    {
        Legacy = 1L,
        Ssl30MasterKey = 2L,
        Tls10MasterKey = 4L,
        Tls12MasterKey = 8L,
        Tls12AesGcm = 16L,
        ExtendedHash = 32L,
        Tls10ExtendedHash = 64L,
    }
    internal static class LengthConstants
    {
        /// <summary>
        /// One less than BlockLength: 15 against 16.
        /// </summary>
        internal const int ShortLength = 15;
        internal const int BlockLength = 16;
    }
    /// <summary>
    /// Values equal the System.IO.FileMode members of the same names (CreateNew 1 through Truncate
    /// 5), so a cast between the two keeps the meaning. FileMode.Append (6) has no counterpart
    /// here.
    /// </summary>
    internal enum FileOpenMode : int
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
    }
    internal interface IKeyInfo
    {
        String AlgorithmName {
            get;
        }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm {
            get;
        }
        int KeySize {
            get;
        }
    }
    internal enum BufferState : int
    {
        Empty = 0,
        Partial = 1,
        Full = 2,
    }
    /// <summary>
    /// BigEndian is 0, so it is the default value of a ByteOrder field.
    /// </summary>
    internal enum ByteOrder : int
    {
        BigEndian = 0,
        LittleEndian = 1,
    }
    /// <summary>
    /// All (7) is Read | Write | Execute (1 + 2 + 4), so any combination of the three is a subset
    /// of All.
    /// </summary>
    [Flags]
    public enum ChannelOptions : int
    {
        None = 0,
        Read = 1,
        Write = 2,
        Execute = 4,
        All = 7,
    }
    /// <summary>
    /// Not marked Flags, so ToString on a combined value prints a number rather than a list of
    /// names, even though the members are single bits and masks.
    /// </summary>
    internal enum ExtendedFlags : int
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
        /// 15728816 is 0xF000B0: Bit4, Bit5 and Bit7 (16 + 32 + 128 = 176) plus bits 20 to 23,
        /// which have no named members.
        /// </summary>
        HighMask = 15728816,
        /// <summary>
        /// 251658296 is 0xF000038: Bit3, Bit4 and Bit5 (8 + 16 + 32 = 56) plus bits 24 to 27.
        /// </summary>
        WideMask = 251658296,
        /// <summary>
        /// int.MaxValue, so bits 0 to 30 are set and the sign bit is left clear.
        /// </summary>
        All = 2147483647,
    }
    /// <summary>
    /// Curve identifiers kept as lower-case constants, so a match against them is exact unless the
    /// caller ignores case. NistP256 and Secp256R1 are separate strings, although they name the
    /// same curve.
    /// </summary>
    internal static class CurveNames
    {
        public const String None = "none";
        public const String NistP256 = "nistp256";
        public const String NistP384 = "nistp384";
        public const String NistP521 = "nistp521";
        public const String BrainpoolP256R1 = "brainpoolp256r1";
        public const String BrainpoolP384R1 = "brainpoolp384r1";
        public const String BrainpoolP512R1 = "brainpoolp512r1";
        public const String Secp256K1 = "secp256k1";
        public const String Secp256R1 = "secp256r1";
        public const String Secp384R1 = "secp384r1";
        public const String Secp521R1 = "secp521r1";
        public const String Curve25519 = "curve25519";
        public const String X25519 = "x25519";
        public const String Ed25519 = "ed25519";
    }
    /// <summary>
    /// Each member is a single bit, but bits 15 and 24 have no name. Under Flags formatting, a
    /// value with either of those bits set prints as a plain number.
    /// </summary>
    [Flags]
    internal enum CapabilityFlags : int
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
    /// Extends SymmetricKeyAlgorithmId with the value 7 through a cast. The cast compiles whether
    /// or not 7 is a named member of that enum.
    /// </summary>
    internal static class ExtraSymmetricAlgorithms
    {
        public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Custom = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
    }
    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
    public enum SignatureKind : int
    {
        Rsa = 1,
        Dsa = 2,
    }
    /// <summary>
    /// Each mode is its own bit of a long, so a set of allowed modes fits in one value; Cbc | Ctr |
    /// Gcm is 1 + 8 + 16 = 25.
    /// </summary>
    [Flags]
    public enum CipherModes : long
    {
        None = 0L,
        Cbc = 1L,
        Ecb = 2L,
        Cfb = 4L,
        Ctr = 8L,
        Gcm = 16L,
    }
    /// <summary>
    /// Read-only view keyed by string: an indexer, key and value collections, a key test and a pair
    /// enumerator, with no setter.
    /// </summary>
    internal interface IPropertyCollection
    {
        object this[String key] {
            get;
        }
        ICollection<String> Keys {
            get;
        }
        ICollection<object> Values {
            get;
        }
        bool ContainsKey(String key);
        IEnumerator<KeyValuePair<String, object>> GetEnumerator();
    }
    /// <summary>
    /// Values are 0, 1, 2 and 4. With no Flags attribute, they are compared as plain codes.
    /// </summary>
    public enum ProtocolState : int
    {
        None = 0,
        Connecting = 1,
        Connected = 2,
        Closed = 4,
    }
    public enum SecurityLevel : int
    {
        Low = 1,
        Medium = 2,
        High = 3,
    }
    internal enum ValidationResult : int
    {
        Valid = 1,
        Invalid = 2,
        Unknown = 3,
    }
    internal enum ReadState : int
    {
        Header = 0,
        Body = 1,
        Trailer = 2,
    }
    internal enum HandleKind : int
    {
        None = 0,
        Certificate = 1,
        Provider = 2,
    }
    /// <summary>
    /// Numbers follow the X.509 KeyUsage bit string as X509KeyUsageFlags stores it. The first eight
    /// bits sit in the low byte, with DigitalSignature at 128 down to EncipherOnly at 1.
    /// </summary>
    [Flags]
    internal enum KeyUsageBits : int
    {
        DigitalSignature = 128,
        NonRepudiation = 64,
        KeyEncipherment = 32,
        DataEncipherment = 16,
        KeyAgreement = 8,
        KeyCertSign = 4,
        CrlSign = 2,
        EncipherOnly = 1,
        /// <summary>
        /// The ninth bit of the bit string lands in the high bit of the second byte, 32768. It is
        /// the only member outside the low byte, so keeping only one byte of the value drops it.
        /// </summary>
        DecipherOnly = 32768,
    }
    internal enum TransferState : int
    {
        Idle = 0,
        Reading = 1,
        Writing = 2,
        Closed = 3,
    }
    internal interface IMessageSink
    {
        void Post(mnllv message);
    }
    public enum RenegotiationMode : int
    {
        Disabled = 0,
        Allowed = 1,
        Required = 2,
    }
    internal enum EncodingForm : int
    {
        Binary = 0,
        Base64 = 1,
        Hex = 2,
    }
    internal enum Direction : int
    {
        Inbound = 0,
        Outbound = 1,
    }
    /// <summary>
    /// Both (3) is SystemStore | Collection, so Both &amp; SystemStore yields SystemStore.
    /// </summary>
    [Flags]
    public enum CustomRootTrustStore : int
    {
        SystemStore = 1,
        Collection = 2,
        Both = 3,
    }
    internal enum EntryType : int
    {
        None = 0,
        File = 1,
        Directory = 3,
        Link = 4,
        Device = 5,
        Pipe = 6,
        Other = 15,
    }
    /// <summary>
    /// Seek takes the origin first and the offset second, the reverse of System.IO.Stream.Seek, and
    /// uses this library's SeekFrom enum.
    /// </summary>
    internal interface IRandomAccessFile : worfd
    {
        long Length {
            get;
        }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(SeekFrom origin, long offset);
        void Flush();
    }
    /// <summary>
    /// ReadWrite (3) is Read | Write; the numbers match System.IO.FileAccess.
    /// </summary>
    [Flags]
    internal enum FileAccessMode : int
    {
        Read = 1,
        Write = 2,
        ReadWrite = 3,
    }
    /// <summary>
    /// Plain holder for a name and three byte arrays. Being a struct, assignment copies only the
    /// array references, so two copies share the same arrays.
    /// </summary>
    internal struct KeyMaterial
    {
        public String Name;
        public byte[] Key;
        public byte[] IV;
        public byte[] Tag;
    }
    public enum MessageCategory : int
    {
        General = 1,
        Security = 2,
        Network = 3,
        Storage = 4,
        Protocol = 5,
    }
    /// <summary>
    /// Exposes a key as CspParameters, the settings object used by CryptoAPI-backed classes, and as
    /// signer or key-agreement objects.
    /// </summary>
    internal interface IKeyProvider
    {
        CspParameters GetCspParameters();
        eqxhn CreateSigner();
        otzdv CreateKeyAgreement(bool ephemeral);
    }
    internal interface IHasProperties
    {
        IPropertyCollection Properties {
            get;
        }
    }
    public enum CacheMode : int
    {
        None = 0,
        Read = 1,
        Write = 2,
        Full = 5,
    }
    public enum SymmetricAlgorithmKind : int
    {
        Aes = 1,
        TripleDes = 2,
        Des = 3,
        Rc2 = 4,
        Rc4 = 5,
    }
    internal interface ISignerSerializer
    {
        eqxhn Import(byte[] data);
        byte[] Export(eqxhn signer);
    }
    internal interface IBlobDecoder
    {
        clyxe Decode(byte[] data);
    }
    internal interface IArrayPool<T>
    {
        sexxa<T> Rent(int length);
        void Return(sexxa<T> item);
        T[] RentArray(int length);
        void ReturnArray(T[] array);
    }
    [Flags]
    internal enum ProtocolFlags : int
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
        /// <summary>
        /// 33 = Bit0 | Bit5 (1 + 32).
        /// </summary>
        Preset1 = 33,
        /// <summary>
        /// 65 = Bit0 | Bit6 (1 + 64).
        /// </summary>
        Preset2 = 65,
        /// <summary>
        /// 97 = Bit0 | Bit5 | Bit6, the union of Preset1 and Preset2.
        /// </summary>
        Preset3 = 97,
        /// <summary>
        /// 193 = Bit0 | Bit6 | Bit7 (1 + 64 + 128).
        /// </summary>
        Preset4 = 193,
        /// <summary>
        /// 1052 = Bit2 | Bit3 | Bit4 | Bit10 (4 + 8 + 16 + 1024); unlike the other presets, it
        /// leaves Bit0 clear.
        /// </summary>
        Preset5 = 1052,
    }
    internal interface IAsn1Writer
    {
        void Begin(Asn1Tag tag, bool constructed, int length);
        IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
        void WriteBytes(byte[] buffer, int offset, int count);
        void End();
        void Attach(eusfy target);
    }
    internal interface IAsyncReader : zqiet, IDisposable, IAsyncDisposable
    {
        Task<int> ReadAsync(ArraySegment<byte> buffer);
    }
    /// <summary>
    /// Levels rise in steps of 10 from Verbose to Error, leaving room for values in between. Off is
    /// int.MaxValue, above every level, so it sorts after all of them.
    /// </summary>
    public enum LogLevel : int
    {
        Verbose = 10,
        Debug = 20,
        Info = 30,
        Error = 40,
        Off = 2147483647,
    }
    internal interface ILogWriter
    {
        LogLevel Level {
            get;
        }
        void Write(LogLevel level, String area, String message);
        void Write(LogLevel level, String area, String message, byte[] buffer, int offset, int length);
    }
    /// <summary>
    /// Every method takes the raw key plus the same xeegw parameter object. They return different
    /// shapes: a block encryptor with a final step, a block decryptor that accepts a tag, and the
    /// two zgggl&lt;byte&gt;-based incremental forms.
    /// </summary>
    internal interface ICipherFactory
    {
        IFinalBlockTransform CreateEncryptor(byte[] key, xeegw parameters);
        IDecryptTransform CreateDecryptor(byte[] key, xeegw parameters);
        IIncrementalDecryptor CreateIncrementalDecryptor(byte[] key, xeegw parameters);
        IIncrementalEncryptor CreateIncrementalEncryptor(byte[] key, xeegw parameters);
    }
    internal interface IValueAccessor
    {
        T GetValue<T>(object target, String name);
        void SetValue<T>(object target, String name, T value);
    }
    public enum TextMode : int
    {
        Ascii = 0,
        Unicode = 1,
    }
    public enum HostPlatform : int
    {
        Unknown = 0,
        Windows = 1,
        Unix = 2,
        Linux = 3,
        MacOs = 4,
        Android = 5,
        Ios = 6,
        Other = 7,
    }
    /// <summary>
    /// SetTag takes its own byte range, apart from TransformBlock's input, so a tag is passed in
    /// separately from the data being transformed.
    /// </summary>
    internal interface IDecryptTransform : IBlockTransform, IDisposable
    {
        void SetTag(byte[] buffer, int offset, int count);
    }
    /// <summary>
    /// Neither block method takes a count, so the length handled per call is fixed by the
    /// implementation, and BlockSize exposes it.
    /// </summary>
    internal interface IBlockCipher
    {
        int BlockSize {
            get;
        }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
    [Flags]
    internal enum FeatureSet : int
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        /// <summary>
        /// 111 = 64 + 32 + 8 + 4 + 2 + 1: every defined bit except Bit4 (16).
        /// </summary>
        Default = 111,
    }
    internal interface IAsyncFileHandle
    {
        void Update(hhoxb attributes);
        Task CloseAsync(bool flush);
    }
    public interface IHashTransform : IDisposable
    {
        int HashSize {
            get;
        }
        void Process(byte[] buffer, int offset, int count);
        byte[] Finish();
        void Reset();
    }
    /// <summary>
    /// Auto is -1 and Default is 0, so a field left unset is Default, not Auto.
    /// </summary>
    public enum ChainEngineKind : int
    {
        Default = 0,
        Managed = 1,
        /// <summary>
        /// The false argument makes use of Native a compiler warning rather than an error, so code
        /// that still names it keeps building.
        /// </summary>
        [Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
        Native = 2,
        Auto = -1,
    }
    internal interface IClosable
    {
        bool IsClosed {
            get;
        }
    }
    /// <summary>
    /// A node in a tree of files, directories and links. Operations such as Rename, CopyTo,
    /// SetTimes and AttachTo return an INode rather than void, so the caller receives a node object
    /// after each call.
    /// </summary>
    internal interface INode : IEnumerable<INode>, IEnumerable
    {
        ykfzx Owner {
            get;
        }
        String Name {
            get;
        }
        String Path {
            get;
        }
        String FullPath {
            get;
        }
        hieye Id {
            get;
        }
        NodeTypes Type {
            get;
        }
        INode Parent {
            get;
        }
        bool IsRoot {
            get;
        }
        bool IsDirectory {
            get;
        }
        bool IsFile {
            get;
        }
        bool Exists {
            get;
        }
        long Length {
            get;
        }
        fitnk Times {
            get;
        }
        ybirh Attributes {
            get;
        }
        bool IsReadOnly {
            get;
        }
        object Tag {
            get;
            set;
        }
        gduqs Context {
            get;
        }
        IEnumerable<INode> GetChildren();
        /// <summary>
        /// The filter is a NodeTypes value; passing NodeTypes.All (-1) sets every bit.
        /// </summary>
        IEnumerable<INode> GetChildren(NodeTypes types);
        pyjvr Open(okjtr mode);
        INode Clone();
        INode Refresh();
        INode Rename(String newName);
        INode CopyTo(INode target);
        INode MoveTo(INode target);
        INode SetContent(pyjvr content);
        INode SetTimes(fitnk times);
        INode SetAttributes(ybirh attributes);
        bool Delete();
        INode AttachTo(waqiy context);
        bool Matches(Func<INode, bool> predicate);
    }
    /// <summary>
    /// Position has a setter, so a reader can be moved to any offset, not only advanced by Skip and
    /// the Read methods.
    /// </summary>
    internal interface IPacketReader : IDisposable
    {
        int Length {
            get;
        }
        int Position {
            get;
            set;
        }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] buffer, int offset, int count);
        byte[] ReadBytes(int count);
        zgggl<byte> ReadSegment(int count);
        byte[] ReadRemaining();
        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();
        byte[] ReadBlob();
        String ReadString();
        String ReadAsciiString();
        String[] ReadNameList();
        byte[] ReadMpint();
        String ReadUtf8String();
        /// <summary>
        /// Paired with ReadBlob, as ReadMpintSegment is with ReadMpint: one form returns a byte
        /// array and the other a zgggl&lt;byte&gt;.
        /// </summary>
        zgggl<byte> ReadBlobSegment();
        zgggl<byte> ReadMpintSegment();
        zgggl<byte> ReadInto(zgggl<byte> buffer);
    }
    public enum AuthenticationMode : int
    {
        Password = 0,
        PublicKey = 1,
    }
    internal enum KeyRole : int
    {
        Client = 1,
        Server = 2,
    }
    /// <summary>
    /// Add and AddAsync both enqueue. Only TakeAsync accepts a CancellationToken, so only waiting
    /// for an item can be cancelled through one.
    /// </summary>
    internal interface IAsyncQueue<T> : IDisposable
    {
        void Add(T item);
        Task AddAsync(T item);
        Task<T> TakeAsync(CancellationToken cancellationToken);
        T[] ToArray();
    }
    /// <summary>
    /// Backed by byte, so each value occupies one byte and casts to byte without loss.
    /// </summary>
    internal enum FrameType : byte
    {
        Data = 0,
        Control = 1,
        Close = 2,
    }
    public enum NewLineMode : int
    {
        None = 0,
        Lf = 1,
        CrLf = 2,
    }
    /// <summary>
    /// Backed by ushort, with the major number in the high byte and the minor in the low byte; for
    /// example, Version12 is 258 = 0x0102, major 1 and minor 2.
    /// </summary>
    internal enum ProtocolVersion : ushort
    {
        None = 0,
        Version10 = 256,
        Version11 = 257,
        Version12 = 258,
        Version13 = 259,
        Version14 = 260,
    }
    /// <summary>
    /// Runs without gaps from Success = 1 to Unknown = 19. 0 is unnamed, so
    /// default(OperationStatus) matches no member.
    /// </summary>
    public enum OperationStatus : int
    {
        Success = 1,
        Failure = 2,
        Pending = 3,
        Timeout = 4,
        Cancelled = 5,
        NotFound = 6,
        AccessDenied = 7,
        InvalidArgument = 8,
        InvalidState = 9,
        NotSupported = 10,
        ProtocolError = 11,
        ConnectionClosed = 12,
        ConnectionFailed = 13,
        NameResolutionFailed = 14,
        ServerError = 15,
        ClientError = 16,
        Busy = 17,
        Unavailable = 18,
        Unknown = 19,
    }
    /// <summary>
    /// All four fields, Curve included, are byte arrays. Copying the struct copies only the
    /// references, so copies share the arrays.
    /// </summary>
    public struct EcKeyData
    {
        public byte[] X;
        public byte[] Y;
        public byte[] D;
        public byte[] Curve;
    }
    internal struct Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
    internal enum LineState : int
    {
        Start = 0,
        Middle = 1,
        End = 2,
    }
    /// <summary>
    /// Unknown is -1 and 0 has no name, so default(VersionComparison) is none of the three members.
    /// </summary>
    internal enum VersionComparison : int
    {
        Unknown = -1,
        Older = 1,
        Newer = 2,
    }
    /// <summary>
    /// Sizes are in bytes: a 12-byte (96-bit) nonce, tags from 8 to 16 bytes, and the 16-byte block
    /// that GCM works on.
    /// </summary>
    internal static class GcmConstants
    {
        public const int MinTagSize = 8;
        public const int MaxTagSize = 16;
        public const int NonceSize = 12;
        public const int BlockSize = 16;
        public const String TagMismatchMessage = "Authentication tag check failed.";
    }
    /// <summary>
    /// Same parameter order as IIncrementalEncryptor.Encrypt, so both directions take input,
    /// output, nonce, associated data and tag in one call.
    /// </summary>
    internal interface IIncrementalDecryptor : IDisposable
    {
        int Decrypt(zgggl<byte> input, zgggl<byte> output, zgggl<byte> nonce, zgggl<byte> associatedData, zgggl<byte> tag);
    }
    /// <summary>
    /// Same numbers as the internal KeyUsageBits, member for member, so a cast between the two
    /// enums keeps every bit.
    /// </summary>
    [Flags]
    public enum KeyUsage : int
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
    internal interface IEncodable
    {
        byte[] GetEncoded();
    }
    internal enum ChannelStatus : int
    {
        None = 0,
        Opening = 1,
        Open = 2,
        Closing = 4,
        Closed = 6,
        Failed = 7,
    }
    /// <summary>
    /// Each option is its own bit, so IgnoreCase | Trim is 9. Testing for one option needs a mask
    /// rather than ==.
    /// </summary>
    [Flags]
    internal enum ParseOptions : int
    {
        None = 0,
        IgnoreCase = 1,
        AllowEmpty = 2,
        Strict = 4,
        Trim = 8,
    }
    internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);
    internal struct NamedFlag
    {
        public String Name;
        public bool Value;
    }
    internal enum StepKind : int
    {
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4,
        Step5 = 5,
        Step6 = 6,
        Step7 = 7,
        Step8 = 8,
        Step9 = 9,
        Step10 = 10,
        Step11 = 11,
        Step12 = 12,
        Step13 = 13,
        Step14 = 14,
        Step15 = 15,
        Step16 = 16,
        Step17 = 17,
        Step18 = 18,
        Step19 = 19,
        Step20 = 20,
    }
    /// <summary>
    /// Values equal System.IO.SeekOrigin (Begin 0, Current 1, End 2), so a cast between them keeps
    /// the meaning.
    /// </summary>
    internal enum SeekFrom : int
    {
        Begin = 0,
        Current = 1,
        End = 2,
    }
    /// <summary>
    /// Error is -1 and None is 0; 4 has no name between Completed (3) and Skipped (5).
    /// </summary>
    public enum TransferStatus : int
    {
        Error = -1,
        None = 0,
        Started = 1,
        InProgress = 2,
        Completed = 3,
        Skipped = 5,
        Cancelled = 6,
    }
    internal interface IAsyncWriter : zqiet, IDisposable, IAsyncDisposable
    {
        Task<int> WriteAsync(ArraySegment<byte> buffer);
        Task FlushAsync();
    }
    internal interface IReadOnlyIndexed<T>
    {
        T this[int index] {
            get;
        }
        int Count {
            get;
        }
    }
    /// <summary>
    /// None is 0, so Force is tested with (options &amp; CloseOptions.Force) != 0.
    /// </summary>
    [Flags]
    internal enum CloseOptions : int
    {
        None = 0,
        Force = 1,
    }
    /// <summary>
    /// Same signature as AsyncSegmentHandler, but a distinct delegate type, so an instance of one
    /// cannot be assigned to the other without wrapping.
    /// </summary>
    internal delegate Task<int> AsyncSegmentCounter<T>(ArraySegment<T> segment);
    public interface IExtendableOutput
    {
        wmlyu FixedLengthAlgorithm {
            get;
        }
    }
    public enum ShutdownMode : int
    {
        Graceful = 0,
        Abort = 1,
    }
    internal interface IItemStore
    {
        object GetItem(String key);
        void SetItem(String key, object value);
    }
    public enum ProxyType : int
    {
        None = 0,
        Socks4 = 1,
        Socks4a = 2,
        Socks5 = 3,
        HttpConnect = 4,
        Ssh = 5,
    }
    public enum ValidationPolicy : int
    {
        BuiltIn = 0,
        UserDefined = 1,
        None = 2,
    }
    /// <summary>
    /// Packed (16) is declared before Raw (0), but the default value of a DataFormat field is Raw,
    /// because it is 0.
    /// </summary>
    public enum DataFormat : int
    {
        Packed = 16,
        Raw = 0,
    }
    internal interface IBlockTransform : IDisposable
    {
        int InputBlockSize {
            get;
        }
        void SetKey(byte[] key);
        void SetIV(byte[] iv);
        int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }
    /// <summary>
    /// Same cast pattern as ExtraSymmetricAlgorithms, here with 9 for AsymmetricKeyAlgorithmId.
    /// </summary>
    internal static class ExtraAsymmetricAlgorithms
    {
        public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Custom = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
    }
    public enum TransferMode : int
    {
        Binary = 0,
        Ascii = 1,
    }
    /// <summary>
    /// Unlike IValueAccessor.SetValue, this returns an INode, in line with the INode methods that
    /// return a node after a change.
    /// </summary>
    internal interface INodeValueAccessor : IValueAccessor
    {
        INode SetNodeValue<T>(INode node, String name, T value);
    }
    /// <summary>
    /// Seal returns a new array, while Open writes into a plaintext array supplied by the caller
    /// and returns a bool.
    /// </summary>
    internal interface IAeadKey
    {
        byte[] Seal(byte[] plaintext, ghhqt parameters);
        bool Open(byte[] ciphertext, byte[] plaintext, ghhqt parameters);
    }
    internal interface ICancellableOperation : xnvav
    {
        bool IsCancelled {
            get;
        }
    }
    /// <summary>
    /// Target is a property and ResolveTarget a method, both giving an INode. GetLinkInfo and
    /// GetTargetInfo return a cemmv for the link itself and for its target.
    /// </summary>
    internal interface ILinkNode : INode, IEnumerable<INode>, IEnumerable
    {
        INode Target {
            get;
        }
        INode ResolveTarget();
        cemmv GetLinkInfo();
        cemmv GetTargetInfo();
    }
    /// <summary>
    /// Has the same member names and types as the matching members of
    /// System.Security.Cryptography.SymmetricAlgorithm: key, IV, key size, legal sizes, the four
    /// transform factories and key and IV generation.
    /// </summary>
    internal interface ISymmetricCipher
    {
        byte[] Key {
            get;
            set;
        }
        byte[] IV {
            get;
            set;
        }
        int KeySize {
            get;
            set;
        }
        KeySizes[] LegalKeySizes {
            get;
        }
        ICryptoTransform CreateEncryptor();
        ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        ICryptoTransform CreateDecryptor();
        ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
    }
    /// <summary>
    /// File starts at 2, leaving bit 0 unnamed. All is -1, with every bit set, so All &amp; File is
    /// File.
    /// </summary>
    [Flags]
    public enum NodeTypes : int
    {
        None = 0,
        File = 2,
        Directory = 4,
        Link = 8,
        All = -1,
    }
    /// <summary>
    /// Each option is a separate bit spread across the int: 1, 2, 16, 2048 and 65536.
    /// </summary>
    [Flags]
    public enum ChainCheckOptions : int
    {
        Accept = 1,
        Reject = 2,
        Warn = 16,
        Strict = 2048,
        Ignore = 65536,
    }
    internal interface ISegmentedData<T>
    {
        Task ForEachSegmentAsync(Func<ArraySegment<T>, object, Task> handler, object state);
    }
    /// <summary>
    /// Values are powers of two from 1 to 128, although the enum carries no Flags attribute.
    /// </summary>
    public enum ChannelKind : int
    {
        Session = 1,
        DirectTcp = 2,
        ForwardedTcp = 4,
        X11 = 8,
        Agent = 16,
        Subsystem = 32,
        Exec = 64,
        Shell = 128,
    }
    public enum ConnectionPhase : int
    {
        None = 0,
        Resolving = 1,
        Connecting = 2,
        Negotiating = 3,
        Authenticating = 4,
        Authenticated = 5,
        Transferring = 6,
        Closing = 7,
        Closed = 8,
        Failed = 9,
    }
    internal interface IKeyInfoProvider
    {
        IKeyInfo GetKeyInfo();
        IKeyInfo GetKeyInfo(otzdv keyAgreement);
        IKeyInfo GetKeyInfo(eqxhn signer);
    }
    [Flags]
    public enum SessionFlags : int
    {
        None = 0,
        Flag0 = 1,
        Flag1 = 2,
        Flag2 = 4,
        /// <summary>
        /// 7 = Flag0 | Flag1 | Flag2.
        /// </summary>
        LowMask = 7,
        Flag3 = 8,
        Flag4 = 16,
        Flag5 = 32,
        Flag7 = 128,
        Flag8 = 256,
        Flag9 = 512,
        Flag10 = 1024,
        Flag11 = 2048,
        /// <summary>
        /// 3840 is 0xF00: Flag8 through Flag11 (256 + 512 + 1024 + 2048).
        /// </summary>
        MiddleMask = 3840,
        Flag15 = 32768,
        Flag14 = 16384,
        Flag28 = 268435456,
        Flag29 = 536870912,
        Flag30 = 1073741824,
        Flag27 = 134217728,
        /// <summary>
        /// Same value as Flag28, so Enum.GetName and ToString may return either name for 268435456.
        /// </summary>
        Flag28Alias = 268435456,
    }
    internal interface IKeyAgreementFactory
    {
        otzdv ImportPublicKey(byte[] publicKey);
        byte[] DeriveSecret(otzdv otherParty);
    }
    /// <summary>
    /// Same signature as SegmentHandler, but a separate delegate type, so the two do not convert
    /// into each other.
    /// </summary>
    internal delegate int SegmentCounter<T>(ArraySegment<T> segment);
    public enum OverwriteMode : int
    {
        Overwrite = 1,
        Skip = 2,
        Rename = 3,
    }
    /// <summary>
    /// IsSupported takes the same kwqco parameters as Encrypt and Decrypt, so one parameter set can
    /// be checked before it is used in either direction.
    /// </summary>
    internal interface IKeyWrapper
    {
        bool IsSupported(kwqco parameters);
        byte[] Encrypt(byte[] data, kwqco parameters);
        byte[] Decrypt(byte[] data, kwqco parameters);
    }
    public enum ErrorCategory : int
    {
        None = 0,
        Io = 1,
        Network = 2,
        Security = 3,
        Protocol = 4,
        Timeout = 5,
        Cancelled = 6,
        NotFound = 8,
        AccessDenied = 9,
        Unknown = 10,
    }
    internal interface ISocketChannel
    {
        int Timeout {
            get;
            set;
        }
        bool Poll(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
    /// <summary>
    /// Values are the Win32 system error codes of the same meaning; for example, 2 is
    /// ERROR_FILE_NOT_FOUND, 32 ERROR_SHARING_VIOLATION and 183 ERROR_ALREADY_EXISTS. A native
    /// error number therefore casts straight to this enum.
    /// </summary>
    internal enum NativeError : int
    {
        FileNotFound = 2,
        PathNotFound = 3,
        AccessDenied = 5,
        InvalidHandle = 6,
        NoMoreFiles = 18,
        SeekError = 25,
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
    internal interface IAsyncFileStream : IAsyncFileHandle
    {
        long Seek(SeekFrom origin, long offset);
        /// <summary>
        /// Returns a ValueTask&lt;int&gt;, which must be awaited at most once, unlike the Task
        /// returned by WriteAsync.
        /// </summary>
        ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
        Task WriteAsync(byte[] buffer, int offset, int count);
        Task FlushAsync();
    }
    /// <summary>
    /// Positive members are universal tag numbers from X.690; for example, Integer is 2,
    /// OctetString 4 and Sequence 16. The negative members -4 to -1 cannot occur as encoded tag
    /// numbers, so they stay distinct from every real tag.
    /// </summary>
    internal enum Asn1Tag : int
    {
        ExplicitTag = -4,
        ImplicitTag = -3,
        AnyTag = -2,
        None = -1,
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
        /// <summary>
        /// Declared last, but its value 12 places it between Enumerated (10) and Sequence (16);
        /// declaration order does not affect enum values.
        /// </summary>
        Utf8String = 12,
    }
    public enum SignaturePadding : int
    {
        None = 0,
        Pkcs1 = 1,
        Pss = 2,
        Oaep = 3,
    }
    /// <summary>
    /// The three create methods take the same path, context and source arguments and differ only in
    /// the type they return.
    /// </summary>
    internal interface INodeFactory
    {
        ILinkNode CreateLink(String path, waqiy context, gduqs source);
        rdqpb CreateDirectory(String path, waqiy context, gduqs source);
        waqiy CreateContext(String path, waqiy context, gduqs source);
    }
    internal interface IFileSystem
    {
        IDirectoryHandle OpenDirectory(String path, String pattern);
        IRandomAccessFile OpenFile(String path, FileOpenMode mode, FileAccessMode access);
        void CreateDirectory(String path);
        void DeleteFile(String path);
        void DeleteDirectory(String path);
        hhoxb GetAttributes(String path);
        void SetAttributes(String path, hhoxb attributes);
        /// <summary>
        /// Takes the existing path first and the new path second; CreateLink likewise takes the
        /// link path before its target.
        /// </summary>
        void Rename(String oldPath, String newPath);
        void CreateLink(String linkPath, String targetPath);
        phjsx GetVolumeInfo();
    }
    internal interface IIncrementalEncryptor : IDisposable
    {
        int Encrypt(zgggl<byte> input, zgggl<byte> output, zgggl<byte> nonce, zgggl<byte> associatedData, zgggl<byte> tag);
    }
    public enum KeyFormat : int
    {
        Der = 0,
        Pem = 1,
        Ssh = 2,
    }
    internal interface IByteTransformer
    {
        byte[] Transform(byte[] data);
    }
    internal enum ItemKind : int
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
        Kind22 = 22,
        Kind23 = 23,
        Kind24 = 24,
        Kind25 = 25,
        Kind26 = 26,
        Kind27 = 27,
    }
    [Flags]
    internal enum AttributeFlags : int
    {
        Size = 1,
        UidGid = 2,
        Permissions = 4,
        ModifyTime = 32,
        Bits = 512,
        AllocationSize = 1024,
        /// <summary>
        /// 1575 = 1 + 2 + 4 + 32 + 512 + 1024, the union of every other member.
        /// </summary>
        All = 1575,
    }
    internal interface IDirectoryHandle : worfd
    {
        hhoxb ReadEntry();
    }
    public interface IOutputSizeCalculator
    {
        zooon GetOutputSize(ablba length, wuaqz increment);
    }
    internal enum LineEnding : int
    {
        Unix = 1,
        Windows = 2,
    }
    /// <summary>
    /// Values rise from None (0) to Exact (3), with Unknown at -1 below them all, so a numeric
    /// comparison places Unknown lowest.
    /// </summary>
    public enum MatchResult : int
    {
        Unknown = -1,
        None = 0,
        Partial = 1,
        Full = 2,
        Exact = 3,
    }
    /// <summary>
    /// GetByteAt takes a long position and End is a long, so positions are 64-bit. WriteHeader
    /// writes to a Stream supplied by the caller.
    /// </summary>
    internal interface ISignatureBlob
    {
        byte[] GetRawSignature();
        void WriteHeader(Stream output);
        byte GetByteAt(long position);
        long End {
            get;
        }
    }
}
