/*
 * Declares the namespace's shared contracts and holds no logic. The interfaces and delegates fix
 * signatures for buffer pooling, ciphers, key handling, file-system access, sockets and message
 * reading, which implementers and callers must agree on. The enums give names to integer values,
 * and several of them are bit sets meant to be combined with |.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace basaq
{
    /// <summary>
    /// None is 0, so a default-initialised field equals None and Enabled has to be set explicitly.
    /// </summary>
    [Flags]
    internal enum ProcessingFlags
    {
        None = 0,
        Enabled = 1,
    }

    /// <summary>
    /// Renting comes in two shapes, a segment wrapper and a bare array, and each shape has its own
    /// matching return method.
    /// </summary>
    internal interface IBufferPool<T0>
    {
        hfzrt<T0> RentSegment(int size);
        void ReturnSegment(hfzrt<T0> segment);
        T0[] Rent(int size);
        void Return(T0[] array);
    }

    internal interface IAsymmetricKeyInfo
    {
        string AlgorithmName { get; }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId { get; }
        int KeySize { get; }
    }

    internal interface IKeyMaterialDeriverFactory
    {
        Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] data);
    }

    /// <summary>
    /// ArraySegment is a struct holding a reference to its array, so the callee fills the caller's
    /// own array, and the int result arrives only when the task completes.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T0>(System.ArraySegment<T0> segment);

    internal interface IPropertyStore
    {
        object GetValue(string name);
        void SetValue(string name, object value);
    }

    internal enum SelectionMode
    {
        Default = 0,
        Primary = 1,
        Secondary = 2,
    }

    /// <summary>
    /// Mirrors the members of the platform's SymmetricAlgorithm; the parameterless CreateEncryptor
    /// and CreateDecryptor take no key or IV, while the overloads take them directly.
    /// </summary>
    internal interface ISymmetricAlgorithm
    {
        byte[] Key { get; set; }
        byte[] IV { get; set; }
        int KeySize { get; set; }
        KeySizes[] LegalKeySizes { get; }
        ICryptoTransform CreateEncryptor();
        ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        ICryptoTransform CreateDecryptor();
        ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
    }

    /// <summary>
    /// Bits 11 to 14 have no named member, although a cast can still produce them.
    /// </summary>
    [Flags]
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
        Bit15 = 32768,
        /// <summary>
        /// Combination1 is 1|32 = 33, Combination2 is 1|64 = 65, Combination3 is 1|32|64 = 97 and
        /// Combination4 is 1|64|128 = 193; each includes Bit0.
        /// </summary>
        Combination1 = Bit0 | Bit5,
        Combination2 = Bit0 | Bit6,
        Combination3 = Bit0 | Bit5 | Bit6,
        Combination4 = Bit0 | Bit6 | Bit7,
        /// <summary>
        /// 4|8|16|1024 = 1052, the only combination here without Bit0.
        /// </summary>
        Combination5 = Bit2 | Bit3 | Bit4 | Bit10,
    }

    internal interface IByteTransform
    {
        byte[] Transform(byte[] data);
    }

    internal interface IFileSystemProvider
    {
        IItemInfoProvider GetItem(string path, string name);
        qwarm Open(string path, qfugg mode, dzejx access);
        void CreateDirectory(string path);
        void DeleteDirectory(string path);
        void DeleteFile(string path);
        epdus GetInfo(string path);
        void SetInfo(string path, epdus info);
        void Rename(string sourcePath, string targetPath);
        void Copy(string sourcePath, string targetPath);
        wppuc GetSpaceInfo();
    }

    /// <summary>
    /// The methods take no length argument, so the byte count read at each offset depends only on
    /// BlockSize.
    /// </summary>
    internal interface IBlockCipher
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }

    /// <summary>
    /// The values skip 3 and 5, so a cast integer may hold a value that matches no member.
    /// </summary>
    internal enum RecordKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind4 = 4,
        Kind6 = 6,
        Kind7 = 7,
    }

    /// <summary>
    /// Every single member is a distinct power of two, so the values can be combined bitwise even
    /// though the enum has no [Flags] attribute.
    /// </summary>
    internal enum FeatureSet
    {
        Feature0 = 1 << 0,
        Feature1 = 1 << 1,
        Feature2 = 1 << 2,
        Feature3 = 1 << 3,
        Feature4 = 1 << 4,
        Feature5 = 1 << 5,
        Feature6 = 1 << 6,
        Feature7 = 1 << 7,
        Feature8 = 1 << 8,
        Feature9 = 1 << 9,
        Feature10 = 1 << 10,
        Feature11 = 1 << 11,
        Feature12 = 1 << 12,
        Feature13 = 1 << 13,
        Feature14 = 1 << 14,
        Feature15 = 1 << 15,
        Feature16 = 1 << 16,
        Feature17 = 1 << 17,
        /// <summary>
        /// 0xB0 covers Feature4, Feature5 and Feature7, and 0x00F00000 adds bits 20 to 23, which no
        /// single member names.
        /// </summary>
        GroupA = 0x00F000B0,
        /// <summary>
        /// 0x38 covers Feature3, Feature4 and Feature5, and 0x0F000000 adds bits 24 to 27.
        /// </summary>
        GroupB = 0x0F000038,
        /// <summary>
        /// 0x7FFFFFFF sets bits 0 to 30 and leaves the sign bit clear, so the value stays positive
        /// as an int.
        /// </summary>
        All = 0x7FFFFFFF,
    }

    internal delegate System.Threading.Tasks.Task<int> AsyncSegmentWriter<T0>(System.ArraySegment<T0> segment);
    /// <summary>
    /// GetEnumerator is declared without inheriting IEnumerable, which is still enough for foreach
    /// on a variable of this type, because foreach binds to a GetEnumerator member.
    /// </summary>
    internal interface IReadOnlyPropertyBag
    {
        object this[string key] { get; }
        System.Collections.Generic.ICollection<string> Keys { get; }
        System.Collections.Generic.ICollection<object> Values { get; }
        bool ContainsKey(string key);
        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }

    internal interface IMemberAccessor
    {
        T GetValue<T>(object instance, string name);
        void SetValue<T>(object instance, string name, T value);
    }

    internal interface IPrivateKeyProtector
    {
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Unprotect(ybgtj data, string password);
        eoseu Protect(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey, string password);
    }

    /// <summary>
    /// Key and IV are supplied through separate calls from Transform, and the interface extends
    /// IDisposable, so callers own its disposal.
    /// </summary>
    internal interface ICipherTransform : IDisposable
    {
        int InputBlockSize { get; }
        void SetKey(byte[] key);
        void SetIV(byte[] iv);
        int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }

    internal enum ResolutionMode
    {
        Default = 0,
        Local = 1,
        Remote = 2,
    }

    internal interface IAvailabilityInfo
    {
        bool IsAvailable { get; }
    }

    /// <summary>
    /// Synchronous form of AsyncSegmentReader: the int comes back directly instead of through a
    /// task.
    /// </summary>
    internal delegate int SegmentReader<T0>(System.ArraySegment<T0> segment);

    internal enum TransferDirection
    {
        None = 0,
        Inbound = 1,
        Outbound = 2,
    }

    internal interface ISupportInfo : gsene
    {
        bool IsSupported { get; }
    }

    /// <summary>
    /// No member is 0, so a default-initialised value matches neither Unspecified nor any choice
    /// and must be set explicitly.
    /// </summary>
    internal enum ProtocolChoice
    {
        Unspecified = -1,
        First = 1,
        Second = 2,
    }

    /// <summary>
    /// Extends both IDisposable and IAsyncDisposable, so a holder can release it with Dispose or
    /// await DisposeAsync.
    /// </summary>
    internal interface IAsyncReceiver : eaudp, IDisposable, IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> ReceiveAsync(ArraySegment<byte> data);
    }

    internal enum ChannelKind
    {
        First = 1,
        Second = 2,
        Third = 3,
    }

    /// <summary>
    /// Pending is 0, so a new or default value starts out as Pending.
    /// </summary>
    internal enum CompletionState
    {
        Pending = 0,
        Completed = 1,
        Failed = 2,
    }

    internal interface IFileSystemItemFilter
    {
        void OnItemAdded(Rebex.IO.FileSystemItem item);
        void OnItemRemoved(Rebex.IO.FileSystemItem item);
        bool IsMatch(Rebex.IO.FileSystemItem item);
        bool IsNameMatch(string name);
    }

    /// <summary>
    /// Poll takes its wait in microseconds, while the declaration fixes no unit for Timeout.
    /// </summary>
    internal interface ISocketChannel
    {
        int Timeout { get; set; }
        bool Poll(int microseconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }

    /// <summary>
    /// Implements both the generic and the non-generic IEnumerable, so its nodes can be enumerated
    /// with typed or untyped loops.
    /// </summary>
    internal interface IDirectoryNode : fkayr, IEnumerable<fkayr>, System.Collections.IEnumerable
    {
        fkayr Parent { get; }
        fkayr GetFirst();
        jqzcz GetFiles();
        jqzcz GetDirectories();
    }

    /// <summary>
    /// This is a struct, so assigning it copies the array references and not the arrays, and copies
    /// therefore share the same byte contents.
    /// </summary>
    internal struct KeyData
    {
        public string AlgorithmName; public byte[] Data1; public byte[] Data2; public byte[] Data3;
    }

    internal interface IItemResolver
    {
        IDirectoryNode ResolveDirectory(string path, nkpce context, hxdkf options);
        hfliw ResolveFile(string path, nkpce context, hxdkf options);
        nkpce ResolveItem(string path, nkpce context, hxdkf options);
    }

    /// <summary>
    /// None is 0 and is the default; the other members are fixed 32-bit constants, so values are
    /// compared as whole integers.
    /// </summary>
    internal enum BlobMagic
    {
        None = 0,
        Magic1 = 0x45435300,
        Magic2 = 0x45434B00,
        Magic3 = 0x45434450,
        Magic4 = 0x45434456,
        Magic5 = 0x45434B50,
        Magic6 = 0x45434B56,
        Magic7 = 0x45434400,
        Magic8 = 0x00454B4B,
    }

    internal interface IAsyncSender : eaudp, IDisposable, IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> SendAsync(ArraySegment<byte> data);
        System.Threading.Tasks.Task ShutdownAsync();
    }

    internal interface IAsyncCompletion
    {
        void SetResult(epdus result);
        System.Threading.Tasks.Task CompleteAsync(bool success);
    }

    [Flags]
    internal enum AttributeFlags
    {
        Attribute1 = 1,
        Attribute2 = 2,
        Attribute3 = 4,
        Attribute4 = 8,
        Attribute5 = 16,
        Attribute6 = 32,
        Attribute7 = 64,
        /// <summary>
        /// 1|2|4|8|32|64 = 111, which leaves out Attribute5 (16), so masking with AllSupported
        /// clears that bit.
        /// </summary>
        AllSupported = Attribute1|Attribute2|Attribute3|Attribute4|Attribute6|Attribute7,
    }

    internal enum ShutdownMode
    {
        None = 0,
        Graceful = 1,
        Abortive = 2,
    }
    /// <summary>
    /// The handler's second parameter has the same object type as state, which lets context be
    /// passed in rather than captured in a closure.
    /// </summary>
    internal interface ISegmentSource<T0>
    {
        System.Threading.Tasks.Task ProcessAsync(System.Func<ArraySegment<T0>, object, System.Threading.Tasks.Task> handler, object state);
    }

    /// <summary>
    /// Position is settable and Length is exposed, so a caller can rewind or check what remains.
    /// Several reads come in two forms: one returns a new byte array and the other returns a
    /// gjklb&lt;byte&gt; segment.
    /// </summary>
    internal interface IBinaryMessageReader : IDisposable
    {
        int Length { get; }
        int Position { get; set; }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] buffer, int offset, int count);
        byte[] ReadBytes(int count);
        gjklb<byte> ReadSegment(int count);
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
        byte[] ReadMultiPrecisionInteger();
        string ReadUtf8String();
        gjklb<byte> ReadBlobSegment();
        gjklb<byte> ReadMultiPrecisionIntegerSegment();
        gjklb<byte> ReadInto(gjklb<byte> target);
    }

    internal interface IItemInfoProvider : auxby
    {
        epdus GetInfo();
    }
}
