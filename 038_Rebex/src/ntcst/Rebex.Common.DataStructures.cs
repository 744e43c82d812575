/*
 * Declares the shared contracts of the namespace: interfaces for byte sources, ciphers, data
 * channels, async queues, task completion, file-node trees and logging, plus enums and constant
 * holders for algorithm names, states and options. None of these types carries behaviour; each
 * interface fixes only the member shapes an implementation must supply. Enum values here are
 * explicit, so their numeric order, not their declaration order, governs comparisons and casts.
 * The imported contracts namespace supplies the [Pure] attribute used on several members.
 */
using System.Diagnostics.Contracts;

namespace ntcst {
    /// <summary>
    /// A byte sequence readable three ways: copied whole, streamed out, or probed one byte at a
    /// time. Position and Length are long, so the signatures allow sizes past the int range even
    /// though ToArray must fit in one array.
    /// </summary>
    internal interface IByteSource {
        byte[] ToArray();
        void WriteTo(System.IO.Stream stream);
        byte GetByte(long position);
        long Length { get; }
    }
    internal interface IAeadCipher : System.IDisposable {
        /// <summary>
        /// One call carries every input of an authenticated cipher: nonce, data in, data out, tag
        /// and associated data, all as fdobv&lt;byte&gt;. What the int result counts is left to
        /// implementations.
        /// </summary>
        int Process(fdobv<byte> nonce, fdobv<byte> input, fdobv<byte> output, fdobv<byte> tag, fdobv<byte> associatedData);
    }
    /// <summary>
    /// Declared out of order, but the values give None(0) &lt; Started(1) &lt; Completed(2), so
    /// numeric comparisons follow handshake progress.
    /// </summary>
    internal enum HandshakeState : byte {
        None = 0,
        Completed = 2,
        Started = 1,
    }
    public enum EndpointRole : int {
        Client = 0,
        Server = 1,
    }
    public enum TransferMode : int {
        None = 0,
        First = 1,
        Second = 2,
        Fourth = 4,
    }
    internal interface IDataChannel {
        ChannelState State { get; }
        void Send(byte[] buffer, int offset, int count, ogsnc options);
        int Receive(byte[] buffer, int offset, int count);
        int GetAvailable();
    }
    /// <summary>
    /// Plain string constants, so matching is exact text comparison. Both nistp256 and secp256r1,
    /// and both curve25519 and x25519, exist as separate strings, so code comparing against one
    /// spelling will not match the other.
    /// </summary>
    internal static class CurveNames {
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
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }
    internal static class HashingDefaults {
        /// <summary>
        /// A const of enum type is copied into every referencing assembly at compile time, so
        /// changing it takes effect only where callers are rebuilt.
        /// </summary>
        public const Rebex.Security.Cryptography.HashingAlgorithmId DefaultAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.Validate;
    }
    internal enum OperationResult : int {
        None = 0,
        Success = 1,
        Failure = 2,
    }
    internal interface IByteTransform {
        /// <summary>
        /// [Pure] only declares that Transform has no visible side effects; it is not enforced at
        /// run time.
        /// </summary>
        [Pure]
        byte[] Transform(byte[] input);
    }
    public enum TransferDirection : int {
        Inbound = 0,
        Outbound = 1,
    }
    internal interface IShutdownHandler {
        void Attach(erpaw owner);
        System.Threading.Tasks.Task CloseAsync(bool graceful);
    }
    /// <summary>
    /// Supports both synchronous and awaitable enqueue, but only dequeue takes a CancellationToken.
    /// ToArray returns an array snapshot of queued items.
    /// </summary>
    internal interface IAsyncQueue<T> : System.IDisposable {
        void Enqueue(T item);
        System.Threading.Tasks.Task EnqueueAsync(T item);
        System.Threading.Tasks.Task<T> DequeueAsync(System.Threading.CancellationToken cancellationToken);
        T[] ToArray();
    }
    internal interface ITaskCompletionHandler<T> {
        /// <summary>
        /// Mirrors the completion calls of TaskCompletionSource but takes the source as an
        /// argument, so one handler can complete many sources. On TaskCompletionSource itself, the
        /// Try forms return false on an already completed task, and the Set forms throw.
        /// </summary>
        bool TrySetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);
        void SetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);
        bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);
        bool TrySetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);
        void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);
        void SetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);
        bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);
        void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);
    }
    public enum CompressionLevelOption : int {
        None = 0,
        First = 1,
        Second = 2,
        Fifth = 5,
    }
    /// <summary>
    /// No member is zero, so default(ChannelState) reads as 0, which is none of Open, Closing or
    /// Closed.
    /// </summary>
    internal enum ChannelState : int {
        Closed = 3,
        Open = 1,
        Closing = 2,
    }
    [System.Flags]
    public enum CompatibilityOptions : long {
        None = 0L,
        Second = 2L,
        First = 1L,
        Fifth = 16L,
        Third = 4L,
        Fourth = 8L,
    }
    /// <summary>
    /// Values run consecutively from 256 (Version1_0) to 260 (Version1_4), so numeric comparison
    /// orders the named versions regardless of their shuffled declaration.
    /// </summary>
    internal enum ProtocolVersion : ushort {
        None = 0,
        Version1_3 = 259,
        Version1_0 = 256,
        Version1_1 = 257,
        Version1_2 = 258,
        Version1_4 = 260,
    }
    /// <summary>
    /// Values 0 to 9 are contiguous, and the scrambled declaration order has no effect on the
    /// numbers.
    /// </summary>
    public enum StatusCategory : int {
        Seventh = 7,
        Third = 3,
        Second = 2,
        None = 0,
        First = 1,
        Fourth = 4,
        Fifth = 5,
        Sixth = 6,
        Eighth = 8,
        Ninth = 9,
    }
    internal enum ReadState : int {
        None = 0,
        First = 1,
        Second = 2,
    }
    internal enum FrameType : byte {
        First = 1,
        Second = 2,
        None = 0,
    }
    internal enum WaitResult : int {
        First = 1,
        Second = 2,
        None = 0,
    }
    internal interface IKeyCodec {
        knejf Decode(byte[] data);
        byte[] Encode(knejf key);
    }
    /// <summary>
    /// Unknown is -1, below None, so an ordering comparison places it under every other priority.
    /// </summary>
    public enum Priority : int {
        Unknown = -1,
        None = 0,
        Low = 1,
        Normal = 2,
        High = 3,
    }
    internal interface INodeVisitor {
        void Visit(nbuvr node);
    }
    /// <summary>
    /// A mutable struct with public fields: assignment copies it, so changing a copy leaves the
    /// original untouched. Its default has a null Name and Enabled false.
    /// </summary>
    internal struct NamedFlag {
        public string Name;
        public bool Enabled;
    }
    internal delegate int SegmentProcessor<T>(System.ArraySegment<T> segment);
    /// <summary>
    /// Copying this struct copies the three array references, not the bytes, so copies still share
    /// and can alter the same arrays.
    /// </summary>
    internal struct KeyMaterial {
        public string Name;
        public byte[] FirstValue;
        public byte[] SecondValue;
        public byte[] ThirdValue;
    }
    [System.Flags]
    internal enum CapabilityFlags : int {
        Bit11 = 2048,
        Bit3 = 8,
        Bit25 = 33554432,
        Bit7 = 128,
        Bit6 = 64,
        Bit17 = 131072,
        Bit21 = 2097152,
        Bit1 = 2,
        Bit18 = 262144,
        Bit8 = 256,
        Bit19 = 524288,
        Bit0 = 1,
        Bit23 = 8388608,
        Bit9 = 512,
        Bit16 = 65536,
        Bit13 = 8192,
        Bit22 = 4194304,
        Bit14 = 16384,
        Bit5 = 32,
        Bit10 = 1024,
        Bit12 = 4096,
        Bit20 = 1048576,
        Bit4 = 16,
        Bit2 = 4,
        Bit26 = 67108864,
    }
    internal interface ISecureDataChannel : IDataChannel {
        bool IsSecure { get; }
    }
    internal interface IBufferPool<T> {
        gwxji<T> Rent(int size);
        void Return(gwxji<T> buffer);
        T[] RentArray(int size);
        void ReturnArray(T[] array);
    }
    internal interface INodeResolver {
        System.Collections.Generic.IEnumerable<IFileNode> GetNodes(System.Collections.Generic.IEnumerable<cngqc> paths);
        System.Collections.Generic.IEnumerable<TNode> GetNodes<TNode>(System.Collections.Generic.IEnumerable<cngqc> paths)
            where TNode : class, IFileNode;
        IFileNode GetNode(cngqc path);
        TNode GetNode<TNode>(cngqc path)
            where TNode : class, IFileNode;
        bool Exists(cngqc path);
        bool Contains(IFileNode node);
        refic GetScope();
    }
    internal enum PaddingKind : int {
        Second = 2,
        None = 0,
        First = 1,
    }
    /// <summary>
    /// Bit0 to Bit17 are consecutive single bits. All is 2147483647, which has every non-sign bit
    /// set, so All &amp; x equals x for any non-negative x.
    /// </summary>
    internal enum SupportedFeatures : int {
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
        FirstMask = 15728816,
        SecondMask = 251658296,
        All = 2147483647,
    }
    /// <summary>
    /// Unlike CurveNames, these are mixed case, so a case-sensitive comparison against a lowercased
    /// name fails.
    /// </summary>
    internal static class MLKemNames {
        public const string MLKem512 = "MLKem512";
        public const string MLKem768 = "MLKem768";
        public const string MLKem1024 = "MLKem1024";
    }
    internal static class SignatureDefaults {
        public const Rebex.Security.Cryptography.SignatureFormat DefaultFormat = Rebex.Security.Cryptography.SignatureFormat.XmlDSigDsaSignature;
    }
    internal interface INodeFactory {
        /// <summary>
        /// All three creators share the same name, scope and options parameters and differ only in
        /// the kind of object returned.
        /// </summary>
        ciqae CreateItem(string name, refic scope, obhim options);
        bcdkg CreateEntry(string name, refic scope, obhim options);
        refic CreateScope(string name, refic scope, obhim options);
    }
    public enum LogSeverity : int {
        /// <summary>
        /// Levels step by 10 from Verbose to Error, and Off is int.MaxValue, above every other
        /// level.
        /// </summary>
        Verbose = 10,
        Debug = 20,
        Info = 30,
        Error = 40,
        Off = 2147483647,
    }
    internal interface IHashSigner {
        byte[] SignHash(byte[] hash, eyxdr parameters);
        bool VerifyHash(byte[] hash, byte[] signature, eyxdr parameters);
    }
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
    /// None is -1 rather than 0, so default(SearchDirection) is 0, which matches no named member.
    /// </summary>
    internal enum SearchDirection : int {
        Forward = 1,
        Backward = 2,
        None = -1,
    }
    public enum ErrorCategory : int {
        None = 0,
        Third = 3,
        First = 1,
        Second = 2,
        Fourth = 4,
        Fifth = 5,
        Sixth = 6,
        Seventh = 7,
    }
    internal interface IKeyContainer {
        [Pure]
        System.Security.Cryptography.CspParameters GetCspParameters();
        [Pure]
        gcykt GetKeyInfo();
        [Pure]
        knejf GetKey(bool includePrivateKey);
    }
    /// <summary>
    /// Inherits both disposal interfaces, so a reader can be released with a plain using or with
    /// await using.
    /// </summary>
    internal interface IAsyncByteReader : kdind, System.IDisposable, System.IAsyncDisposable {
        System.Threading.Tasks.Task<int> ReadAsync(System.ArraySegment<byte> buffer);
    }
    internal enum CloseMode : int {
        None = 0,
        First = 1,
        Second = 2,
    }
    /// <summary>
    /// A node enumerates its own type, so a foreach over a node yields IFileNode items. Mutating
    /// operations return an IFileNode rather than void, while Delete reports its outcome as a bool.
    /// </summary>
    internal interface IFileNode : System.Collections.Generic.IEnumerable<IFileNode>, System.Collections.IEnumerable {
        hnzat NodeSource { get; }
        string Name { get; }
        string DisplayName { get; }
        string FullName { get; }
        cngqc Path { get; }
        cxdgw NodeType { get; }
        IFileNode Parent { get; }
        bool IsFile { get; }
        bool IsDirectory { get; }
        bool IsRoot { get; }
        bool Exists { get; }
        long Length { get; }
        zfiba Attributes { get; }
        jslby TimeInfo { get; }
        bool IsHidden { get; }
        object Tag { get; set; }
        obhim Options { get; }
        System.Collections.Generic.IEnumerable<IFileNode> GetChildren();
        System.Collections.Generic.IEnumerable<IFileNode> GetChildren(cxdgw nodeType);
        kseuw GetContent(knpnf mode);
        IFileNode Refresh();
        IFileNode GetRoot();
        IFileNode Rename(string newName);
        IFileNode CopyTo(IFileNode target);
        IFileNode MoveTo(IFileNode target);
        IFileNode SetContent(kseuw content);
        IFileNode SetAttributes(zfiba attributes);
        IFileNode SetTimeInfo(jslby timeInfo);
        bool Delete();
        IFileNode Bind(refic scope);
        bool Matches(System.Func<IFileNode, bool> predicate);
    }
    public enum MessageKind : int {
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
    }
    /// <summary>
    /// With no zero member, an uninitialized KeyKind holds 0, which is neither First nor Second.
    /// </summary>
    internal enum KeyKind : int {
        Second = 2,
        First = 1,
    }
    internal interface ISignatureAlgorithm {
        [Pure]
        bool IsSupported(eyxdr parameters);
        byte[] SignHash(byte[] hash, eyxdr parameters);
        bool VerifyHash(byte[] hash, byte[] signature, eyxdr parameters);
    }
    internal interface IIndexedList<T> {
        T this[int index] { get; }
        int Count { get; }
    }
    internal enum EncodingMode : int {
        None = 0,
        First = 1,
    }
    internal interface IAsyncByteWriter : kdind, System.IDisposable, System.IAsyncDisposable {
        System.Threading.Tasks.Task<int> WriteAsync(System.ArraySegment<byte> buffer);
        System.Threading.Tasks.Task FlushAsync();
    }
    /// <summary>
    /// Negative values are the Error members and positive values the Code members. There is no zero
    /// member, and the positive codes have gaps (7 to 9, 11, 13 to 15, 18, 21, 29), so a cast from
    /// an arbitrary int may land on an unnamed value.
    /// </summary>
    internal enum ResultCode : int {
        Error4 = -4,
        Error3 = -3,
        Error2 = -2,
        Error1 = -1,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code10 = 10,
        Code16 = 16,
        Code17 = 17,
        Code19 = 19,
        Code20 = 20,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code30 = 30,
        Code12 = 12,
    }
    public enum NotificationKind : int {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
    }
    /// <summary>
    /// The second Write overload adds a buffer slice given by offset and length alongside the
    /// message.
    /// </summary>
    public interface ILogWriter {
        LogSeverity Level { get; set; }
        void Write(LogSeverity level, System.Type objectType, int objectId, string area, string message);
        void Write(LogSeverity level, System.Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
    }
    internal enum ConnectionPhase : int {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
    }
    /// <summary>
    /// Exposes InputBlockSize alongside key and IV setters. TransformBlock reads inputCount bytes
    /// from input at inputOffset and writes into output from outputOffset, returning an int.
    /// </summary>
    internal interface IBlockTransform : System.IDisposable {
        int InputBlockSize { get; }
        void SetKey(byte[] key);
        void SetIV(byte[] iv);
        int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
    }
}
