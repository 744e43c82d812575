/*
 * Declares the internal vocabulary of the networking layer: precomputed bit masks over
 * FeatureFlags, two extra ConnectionOptions bits, status and version codes, handshake message
 * types, and interfaces for ciphers, signers, random sources, channels, parsers, entry stores and
 * session hosts. The file holds contracts and constants only, with no executable logic. The alias
 * binds the name ConnectionOptions to global::ollck.ConnectionOptions, so the casts in
 * ExtendedConnectionOptions produce values of that type.
 */
using ConnectionOptions = global::ollck.ConnectionOptions;
namespace Rebex.Networking.Internal
{
    /// <summary>
    /// Each group is a compile-time OR of FeatureFlags members, so the groups can overlap freely.
    /// For example, Group14 is exactly Group16 | Group17 | Flag49, and Group12 lies wholly inside
    /// Group11. When adding a flag to a group, check the groups that contain or are contained by
    /// it.
    /// </summary>
    internal static class FeatureGroups
    {
        public const FeatureFlags Group01 = FeatureFlags.Flag01 | FeatureFlags.Flag02 | FeatureFlags.Flag03 | FeatureFlags.Flag04 | FeatureFlags.Flag05 | FeatureFlags.Flag06 | FeatureFlags.Flag07 | FeatureFlags.Flag08 | FeatureFlags.Flag09 | FeatureFlags.Flag10 | FeatureFlags.Flag11 | FeatureFlags.Flag12 | FeatureFlags.Flag13 | FeatureFlags.Flag14 | FeatureFlags.Flag15 | FeatureFlags.Flag16 | FeatureFlags.Flag17 | FeatureFlags.Flag18 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag23 | FeatureFlags.Flag24 | FeatureFlags.Flag25 | FeatureFlags.Flag26 | FeatureFlags.Flag27;
        public const FeatureFlags Group02 = FeatureFlags.Flag05 | FeatureFlags.Flag06 | FeatureFlags.Flag28 | FeatureFlags.Flag07 | FeatureFlags.Flag29 | FeatureFlags.Flag08 | FeatureFlags.Flag11 | FeatureFlags.Flag12 | FeatureFlags.Flag15 | FeatureFlags.Flag16 | FeatureFlags.Flag17 | FeatureFlags.Flag18 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag30 | FeatureFlags.Flag31 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag23 | FeatureFlags.Flag24 | FeatureFlags.Flag25 | FeatureFlags.Flag26 | FeatureFlags.Flag27;
        public const FeatureFlags Group03 = FeatureFlags.Flag32 | FeatureFlags.Flag33 | FeatureFlags.Flag34 | FeatureFlags.Flag35 | FeatureFlags.Flag36 | FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag39 | FeatureFlags.Flag40 | FeatureFlags.Flag41 | FeatureFlags.Flag42 | FeatureFlags.Flag43 | FeatureFlags.Flag44 | FeatureFlags.Flag45;
        public const FeatureFlags Group04 = FeatureFlags.Flag32 | FeatureFlags.Flag33 | FeatureFlags.Flag46 | FeatureFlags.Flag34 | FeatureFlags.Flag35 | FeatureFlags.Flag36 | FeatureFlags.Flag47 | FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag44 | FeatureFlags.Flag48 | FeatureFlags.Flag45;
        public const FeatureFlags Group05 = FeatureFlags.Flag32 | FeatureFlags.Flag33 | FeatureFlags.Flag46 | FeatureFlags.Flag34 | FeatureFlags.Flag35 | FeatureFlags.Flag36 | FeatureFlags.Flag47 | FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag01 | FeatureFlags.Flag02 | FeatureFlags.Flag49 | FeatureFlags.Flag43 | FeatureFlags.Flag50 | FeatureFlags.Flag03 | FeatureFlags.Flag04 | FeatureFlags.Flag05 | FeatureFlags.Flag06 | FeatureFlags.Flag07 | FeatureFlags.Flag08 | FeatureFlags.Flag09 | FeatureFlags.Flag10 | FeatureFlags.Flag11 | FeatureFlags.Flag12 | FeatureFlags.Flag51 | FeatureFlags.Flag52 | FeatureFlags.Flag17 | FeatureFlags.Flag18 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag23 | FeatureFlags.Flag24 | FeatureFlags.Flag25 | FeatureFlags.Flag27;
        public const FeatureFlags Group06 = FeatureFlags.Flag39 | FeatureFlags.Flag40 | FeatureFlags.Flag53 | FeatureFlags.Flag54 | FeatureFlags.Flag55 | FeatureFlags.Flag41 | FeatureFlags.Flag42 | FeatureFlags.Flag56 | FeatureFlags.Flag28 | FeatureFlags.Flag29 | FeatureFlags.Flag30 | FeatureFlags.Flag31;
        public const FeatureFlags Group07 = FeatureFlags.Flag39 | FeatureFlags.Flag40 | FeatureFlags.Flag53 | FeatureFlags.Flag54 | FeatureFlags.Flag55 | FeatureFlags.Flag41 | FeatureFlags.Flag42 | FeatureFlags.Flag56 | FeatureFlags.Flag49 | FeatureFlags.Flag43 | FeatureFlags.Flag50 | FeatureFlags.Flag03 | FeatureFlags.Flag04 | FeatureFlags.Flag28 | FeatureFlags.Flag07 | FeatureFlags.Flag29 | FeatureFlags.Flag08 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag30 | FeatureFlags.Flag31 | FeatureFlags.Flag27 | FeatureFlags.Flag44 | FeatureFlags.Flag48 | FeatureFlags.Flag45 | FeatureFlags.Flag57 | FeatureFlags.Flag58 | FeatureFlags.Flag59 | FeatureFlags.Flag60;
        /// <summary>
        /// Every flag in Group08 also appears in Group09.
        /// </summary>
        public const FeatureFlags Group08 = FeatureFlags.Flag13 | FeatureFlags.Flag14 | FeatureFlags.Flag15 | FeatureFlags.Flag16 | FeatureFlags.Flag61 | FeatureFlags.Flag62 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag26;
        public const FeatureFlags Group09 = FeatureFlags.Flag09 | FeatureFlags.Flag10 | FeatureFlags.Flag11 | FeatureFlags.Flag12 | FeatureFlags.Flag51 | FeatureFlags.Flag52 | FeatureFlags.Flag13 | FeatureFlags.Flag14 | FeatureFlags.Flag15 | FeatureFlags.Flag16 | FeatureFlags.Flag61 | FeatureFlags.Flag62 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag23 | FeatureFlags.Flag24 | FeatureFlags.Flag25 | FeatureFlags.Flag26;
        public const FeatureFlags Group10 = FeatureFlags.Flag47 | FeatureFlags.Flag53 | FeatureFlags.Flag50 | FeatureFlags.Flag51 | FeatureFlags.Flag61 | FeatureFlags.Flag48;
        public const FeatureFlags Group11 = FeatureFlags.Flag01 | FeatureFlags.Flag02 | FeatureFlags.Flag54 | FeatureFlags.Flag55 | FeatureFlags.Flag03 | FeatureFlags.Flag04 | FeatureFlags.Flag05 | FeatureFlags.Flag06 | FeatureFlags.Flag28 | FeatureFlags.Flag07 | FeatureFlags.Flag29 | FeatureFlags.Flag08 | FeatureFlags.Flag09 | FeatureFlags.Flag10 | FeatureFlags.Flag11 | FeatureFlags.Flag12 | FeatureFlags.Flag13 | FeatureFlags.Flag14 | FeatureFlags.Flag15 | FeatureFlags.Flag16 | FeatureFlags.Flag17 | FeatureFlags.Flag18 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag30 | FeatureFlags.Flag31 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag23 | FeatureFlags.Flag24 | FeatureFlags.Flag57 | FeatureFlags.Flag58 | FeatureFlags.Flag59 | FeatureFlags.Flag60;
        public const FeatureFlags Group12 = FeatureFlags.Flag17 | FeatureFlags.Flag18 | FeatureFlags.Flag19 | FeatureFlags.Flag20 | FeatureFlags.Flag30 | FeatureFlags.Flag31 | FeatureFlags.Flag21 | FeatureFlags.Flag22 | FeatureFlags.Flag23 | FeatureFlags.Flag24;
        /// <summary>
        /// Group13 has only three bits, and all of them are also in Group01.
        /// </summary>
        public const FeatureFlags Group13 = FeatureFlags.Flag25 | FeatureFlags.Flag26 | FeatureFlags.Flag27;
        public const FeatureFlags Group14 = FeatureFlags.Flag32 | FeatureFlags.Flag34 | FeatureFlags.Flag35 | FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag39 | FeatureFlags.Flag41 | FeatureFlags.Flag42 | FeatureFlags.Flag49;
        public const FeatureFlags Group15 = FeatureFlags.Flag46 | FeatureFlags.Flag35 | FeatureFlags.Flag36 | FeatureFlags.Flag47 | FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag01 | FeatureFlags.Flag02 | FeatureFlags.Flag39 | FeatureFlags.Flag40 | FeatureFlags.Flag53 | FeatureFlags.Flag54 | FeatureFlags.Flag55 | FeatureFlags.Flag41 | FeatureFlags.Flag42 | FeatureFlags.Flag56 | FeatureFlags.Flag49 | FeatureFlags.Flag43 | FeatureFlags.Flag50 | FeatureFlags.Flag03 | FeatureFlags.Flag04 | FeatureFlags.Flag09 | FeatureFlags.Flag10 | FeatureFlags.Flag51 | FeatureFlags.Flag52 | FeatureFlags.Flag13 | FeatureFlags.Flag14 | FeatureFlags.Flag61 | FeatureFlags.Flag62 | FeatureFlags.Flag48 | FeatureFlags.Flag45 | FeatureFlags.Flag59 | FeatureFlags.Flag60;
        public const FeatureFlags Group16 = FeatureFlags.Flag32 | FeatureFlags.Flag34 | FeatureFlags.Flag35 | FeatureFlags.Flag39;
        public const FeatureFlags Group17 = FeatureFlags.Flag37 | FeatureFlags.Flag38 | FeatureFlags.Flag41 | FeatureFlags.Flag42;
        public const FeatureFlags Group18 = FeatureFlags.Flag32 | FeatureFlags.Flag33 | FeatureFlags.Flag34 | FeatureFlags.Flag36 | FeatureFlags.Flag40 | FeatureFlags.Flag43 | FeatureFlags.Flag44 | FeatureFlags.Flag45;
    }

    public interface IStateProvider
    {
        StateSnapshot GetState();
    }

    /// <summary>
    /// Clone comes from ICloneable and returns object, so callers must cast the result back to
    /// ITransferOptions.
    /// </summary>
    public interface ITransferOptions : System.ICloneable
    {
        bool Enabled { get; set; }
        TransferModeOption Mode { get; set; }
        TransferKindOption Kind { get; set; }
        TransferEncodingOption Encoding { get; set; }
        TransferLayoutOption Layout { get; set; }
        bool Option1 { get; set; }
        bool Option2 { get; set; }
        bool Option3 { get; set; }
        bool Option4 { get; set; }
        bool Option5 { get; set; }
        bool Option6 { get; set; }
        Rebex.IO.ChecksumAlgorithm Checksum { get; set; }
    }

    /// <summary>
    /// Transform takes separate spans for the nonce, associated data, input, output and tag, and
    /// returns an int. Attach supplies an ISequenceSource whose SequenceNumber the implementation
    /// can read.
    /// </summary>
    internal interface IAeadCipher : ICipherBase, System.IDisposable
    {
        void Attach(ISequenceSource sequenceSource);
        int Transform(BufferSpan<byte> nonce, BufferSpan<byte> associatedData, BufferSpan<byte> input, BufferSpan<byte> output, BufferSpan<byte> tag);
    }

    /// <summary>
    /// The values are the two-byte protocol version numbers with the major byte high. For example,
    /// 771 is 0x0303, which is major 3, minor 3, or TLS 1.2. None (0) matches no real version.
    /// </summary>
    public enum ProtocolVersionCode
    {
        None = 0,
        Ssl30 = 768,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772,
    }

    internal interface IEntryStore : System.IDisposable
    {
        /// <summary>
        /// Items is a plain enumeration, while AllItems returns an ItemList, for callers that need
        /// a list rather than a single pass.
        /// </summary>
        System.Collections.Generic.IEnumerable<Entry> Items { get; }
        ItemList<Entry> AllItems { get; }
        int Count { get; }
        ItemList<Entry> FindAll(EntryKey key);
        int Prune();
        bool Contains(EntryKey key);
        void Remove(Entry entry);
        void Clear();
    }

    /// <summary>
    /// Each operation returns a Task. ReadAsync and WriteAsync take an ArraySegment, so they work
    /// on a window of a larger array without copying the array.
    /// </summary>
    internal interface IAsyncChannel : IChannelBase, IChannelInfo, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task OpenAsync();
        System.Threading.Tasks.Task<int> ReadAsync(System.ArraySegment<byte> buffer);
        System.Threading.Tasks.Task<int> WriteAsync(System.ArraySegment<byte> buffer);
        System.Threading.Tasks.Task FlushAsync();
        /// <summary>
        /// ReadMessageAsync wraps its ChannelMessage in Result rather than returning it bare.
        /// </summary>
        System.Threading.Tasks.Task<Result<ChannelMessage>> ReadMessageAsync();
        System.Threading.Tasks.Task CloseAsync();
    }

    internal interface IMessageParser
    {
        /// <summary>
        /// Parse receives the raw bytes together with the rule list, option list and context, and
        /// reports its outcome through Result&lt;ParsedMessage&gt;.
        /// </summary>
        Result<ParsedMessage> Parse(BufferSpan<byte> data, ItemList<ParseRule> rules, ItemList<ParseOption> options, ParseContext context);
    }

    internal static class ExtendedConnectionOptions
    {
        /// <summary>
        /// 2097152 is 1 &lt;&lt; 21 and 4194304 is 1 &lt;&lt; 22. Each constant is a single bit, so
        /// it can be ORed with other ConnectionOptions values and tested with a bitwise AND.
        /// </summary>
        public const ConnectionOptions ExtendedA = (ConnectionOptions)2097152;
        public const ConnectionOptions ExtendedB = (ConnectionOptions)4194304;
    }

    internal interface IStreamTransform : System.IDisposable
    {
        /// <summary>
        /// Initialize takes a key and an int offset.
        /// </summary>
        void Initialize(TransformKey key, int offset);
        void Reset();
        /// <summary>
        /// Encode and Decode each take a single span and return an int.
        /// </summary>
        int Encode(BufferSpan<byte> data);
        int Decode(BufferSpan<byte> data);
    }

    internal interface IRandomSource : System.IDisposable
    {
        BufferSpan<byte> GetBytes(int count);
        uint NextUInt32();
        /// <summary>
        /// An overload of NextUInt32 that takes a uint maxValue to bound the result.
        /// </summary>
        uint NextUInt32(uint maxValue);
    }

    /// <summary>
    /// None is 0, so a default-initialized SelectionMode is None.
    /// </summary>
    public enum SelectionMode
    {
        None = 0,
        Primary = 1,
        Secondary = 2,
    }

    internal interface ISequenceSource
    {
        ulong SequenceNumber { get; }
    }

    /// <summary>
    /// No member has the value 3, so arithmetic on stages, such as Stage2 + 1, yields an unnamed
    /// value that is still a legal ProcessingStage in C#.
    /// </summary>
    internal enum ProcessingStage
    {
        Stage0 = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage4 = 4,
        Stage5 = 5,
        Stage6 = 6,
    }

    /// <summary>
    /// Default is the only member and equals default(ReservedKind).
    /// </summary>
    public enum ReservedKind
    {
        Default = 0,
    }

    internal static class StatusCodes
    {
        /// <summary>
        /// Both constants are cast from plain integers (2 and 42), so they carry no name inside
        /// StatusCode itself.
        /// </summary>
        public const StatusCode CodeA = (StatusCode)2;
        public const StatusCode CodeB = (StatusCode)42;
    }

    /// <summary>
    /// Create is synchronous, but disposal is asynchronous through IAsyncDisposable, so owners
    /// should await DisposeAsync.
    /// </summary>
    internal interface IConnectionFactory : System.IAsyncDisposable
    {
        ConnectionHandle Create(EndpointInfo endpoint, int port, DrateRioptions options, ConnectContext context);
    }

    internal interface ISessionHost : IHostBase, IHostEvents, System.IDisposable, IHostControl
    {
        /// <summary>
        /// Sessions is a ConcurrentDictionary keyed by Guid, so sessions can be added, looked up
        /// and removed from several threads without external locking.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<System.Guid, SessionInfo> Sessions { get; }
    }

    internal interface IHashSigner : System.IDisposable
    {
        /// <summary>
        /// VerifyHash checks an existing signature and returns a bool, while SignHash produces a
        /// new signature. Both take the key, the signing parameters and the hash algorithm
        /// identifier.
        /// </summary>
        bool VerifyHash(KeyMaterial key, SigningParameters parameters, BufferSpan<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        BufferSpan<byte> SignHash(KeyMaterial key, SigningParameters parameters, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
    }

    /// <summary>
    /// The byte base type makes each value fit one wire byte. ClientHello is 1, ServerHello is 2,
    /// Finished is 20 and KeyUpdate is 24, matching the TLS handshake type numbers. Members appear
    /// out of numeric order, for example MessageHash (254) comes before Private1 (111), but
    /// declaration order does not change any value.
    /// </summary>
    internal enum HandshakeType : byte
    {
        HelloRequest = 0,
        ClientHello = 1,
        ServerHello = 2,
        NewSessionTicket = 4,
        EndOfEarlyData = 5,
        EncryptedExtensions = 8,
        Certificate = 11,
        CertificateRequest = 13,
        CertificateVerify = 15,
        Finished = 20,
        KeyUpdate = 24,
        MessageHash = 254,
        Private1 = 111,
        Private2 = 112,
        Private3 = 113,
        Private4 = 114,
        Private5 = 115,
        Private6 = 116,
        Private7 = 117,
        Private8 = 118,
    }

    /// <summary>
    /// The member signatures match IHashSigner exactly but form a separate type. A class
    /// implementing both can meet both interfaces with one pair of public methods, or use explicit
    /// interface implementations to behave differently through each.
    /// </summary>
    internal interface IAlternateHashSigner : System.IDisposable
    {
        bool VerifyHash(KeyMaterial key, SigningParameters parameters, BufferSpan<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        BufferSpan<byte> SignHash(KeyMaterial key, SigningParameters parameters, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
    }
}
