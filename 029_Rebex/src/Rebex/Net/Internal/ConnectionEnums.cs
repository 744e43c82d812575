/*
 * Defines the value sets used across the connection code. They include wire codes such as SOCKS
 * address types, lifecycle and channel states, close and read modes, result and negotiation
 * outcomes, and a combinable feature flag set. Most use int storage. SocksAddressType,
 * BinaryState, UpdateRequest and PresenceFlag use byte storage, so each fits one octet.
 */
using System;

namespace Rebex.Net.Internal
{
    /// <summary>
    /// The values 1, 3 and 4 are the SOCKS5 address-type octets. No member is 0, so
    /// default(SocksAddressType) is a value with no name.
    /// </summary>
    internal enum SocksAddressType : byte
    {
        IPv4 = 1,
        DomainName = 3,
        IPv6 = 4,
    }

    internal enum BinaryState : byte
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Created is 0, so a field that has never been assigned reads as Created. Failed and Disposed
    /// come numerically after Stopped, so a test such as state &gt;= Stopping also matches them.
    /// </summary>
    internal enum LifecycleState : int
    {
        Created = 0,
        Starting = 1,
        Running = 2,
        Stopping = 3,
        Stopped = 4,
        Failed = 5,
        Disposed = 6,
    }

    internal enum EndpointRole : int
    {
        Client = 0,
        Server = 1,
    }

    internal enum CloseMode : int
    {
        None = 0,
        Graceful = 1,
        Abortive = 2,
    }

    /// <summary>
    /// No member is 0, so default(ReasonCode) matches no name. The values skip 5, 12 and 13, so
    /// casting those integers gives values with no name.
    /// </summary>
    internal enum ReasonCode : int
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
    }

    internal enum ProgressState : int
    {
        NotStarted = 0,
        InProgress = 1,
        Done = 2,
    }

    internal enum QueueState : int
    {
        Empty = 0,
        Pending = 1,
        Full = 2,
        Closed = 3,
    }

    internal enum ValidationLevel : int
    {
        None = 0,
        Basic = 1,
        Standard = 2,
        Strict = 3,
    }

    /// <summary>
    /// Peek is 4 rather than 3. The enum has no Flags attribute, so Partial | Peek is 5, which has
    /// no name, and ToString prints "5".
    /// </summary>
    internal enum ReadMode : int
    {
        None = 0,
        Partial = 1,
        Full = 2,
        Peek = 4,
    }

    internal enum OperationResult : int
    {
        Success = 0,
        Retry = 1,
        Failure = 2,
    }

    internal enum NegotiationState : int
    {
        Pending = 0,
        Accepted = 1,
        Rejected = 2,
    }

    /// <summary>
    /// None is 0 and is separate from NotRequested. This lets code tell a default value apart from
    /// an explicit "not requested".
    /// </summary>
    internal enum UpdateRequest : byte
    {
        None = 0,
        NotRequested = 1,
        Requested = 2,
    }

    internal enum MessageCategory : int
    {
        Category1 = 1,
        Category2 = 2,
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
        Category6 = 6,
        Category7 = 7,
        Category8 = 8,
        Category9 = 9,
        Category10 = 10,
        Category11 = 11,
        Category12 = 12,
        Category13 = 13,
        Category14 = 14,
        Category15 = 15,
    }

    internal enum ChannelState : int
    {
        Closed = 0,
        Opening = 1,
        Open = 2,
        Closing = 3,
        Failed = 4,
    }

    internal enum Ordering : int
    {
        Default = 0,
        Reversed = 1,
    }

    internal enum PresenceFlag : byte
    {
        Absent = 0,
        Present = 1,
    }

    /// <summary>
    /// Values start at 23 and, as in ReasonCode, no member is 0.
    /// </summary>
    internal enum ExtensionCode : int
    {
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
    }

    /// <summary>
    /// All is 31, the OR of the five single-bit members (1 | 2 | 4 | 8 | 16). A new bit stays
    /// outside All unless All is raised to include it.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : int
    {
        None = 0,
        Feature1 = 1,
        Feature2 = 2,
        Feature3 = 4,
        Feature4 = 8,
        Feature5 = 16,
        All = 31,
    }
}
