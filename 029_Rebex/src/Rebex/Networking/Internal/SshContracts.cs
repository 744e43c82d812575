/*
 * Declares SSH message and disconnect codes, plus the contracts for key sources,
 * keyboard-interactive authentication, agent forwarding, host keys and port forwarding. The using
 * aliases bind AuthenticationOutcome and SshPrivateKey to fixed namespaces, so the short names
 * cannot resolve to another type of the same name.
 */
using System.Net;
using System.Threading.Tasks;
using Rebex.Net;
using AuthenticationOutcome = global::tvxml.AuthenticationOutcome;
using SshPrivateKey = global::Rebex.Net.SshPrivateKey;

namespace Rebex.Networking.Internal;

/// <summary>
/// Several names share a value (30, 31, 60 and 61) because one SSH message number means different
/// things depending on the key exchange or authentication method in use. A switch cannot list two
/// such members as separate cases, and ToString or Enum.GetName for a shared value yields only one
/// of the names.
/// </summary>
internal enum SshMessageType : byte
{
    Disconnect = 1,
    Ignore = 2,
    Unimplemented = 3,
    Debug = 4,
    ServiceRequest = 5,
    ServiceAccept = 6,
    ExtInfo = 7,
    KexInit = 20,
    NewKeys = 21,
    KexDhInit = 30,
    KexDhReply = 31,
    KexDhGexRequestOld = 30,
    KexDhGexGroup = 31,
    KexDhGexInit = 32,
    KexDhGexReply = 33,
    KexDhGexRequest = 34,
    KexEcdhInit = 30,
    KexEcdhReply = 31,
    KexHybridInit = 30,
    KexHybridReply = 31,
    UserAuthRequest = 50,
    UserAuthFailure = 51,
    UserAuthSuccess = 52,
    UserAuthBanner = 53,
    UserAuthPublicKeyOk = 60,
    UserAuthPasswordChangeRequest = 60,
    UserAuthInfoRequest = 60,
    UserAuthInfoResponse = 61,
    UserAuthGssapiResponse = 60,
    UserAuthGssapiToken = 61,
    UserAuthGssapiExchangeComplete = 63,
    UserAuthGssapiError = 64,
    UserAuthGssapiErrorToken = 65,
    UserAuthGssapiMic = 66,
    GlobalRequest = 80,
    RequestSuccess = 81,
    RequestFailure = 82,
    ChannelOpen = 90,
    ChannelOpenConfirmation = 91,
    ChannelOpenFailure = 92,
    ChannelWindowAdjust = 93,
    ChannelData = 94,
    ChannelExtendedData = 95,
    ChannelEof = 96,
    ChannelClose = 97,
    ChannelRequest = 98,
    ChannelSuccess = 99,
    ChannelFailure = 100,
}

internal enum SshDisconnectReason : int
{
    HostNotAllowedToConnect = 1,
    ProtocolError = 2,
    KeyExchangeFailed = 3,
    Reserved = 4,
    CompressionError = 6,
    ServiceNotAvailable = 7,
    ProtocolVersionNotSupported = 8,
    HostKeyNotVerifiable = 9,
    ConnectionLost = 10,
    ByApplication = 11,
    NoMoreAuthMethodsAvailable = 14,
    IllegalUserName = 15,
    Other = 16,
}

internal interface IPrivateKeySource
{
    string Name { get; }
    string Describe();
    SshPrivateKey GetPrivateKey();
}

internal interface IKeyboardInteractiveHandler
{
    /// <summary>
    /// All four results come back through out parameters, so every implementation must assign each
    /// of them before returning normally.
    /// </summary>
    void GetChallenge(out string name, out string instruction, out string[] prompts, out bool[] echo);
    AuthenticationOutcome GetOutcome();
    Task<bool> ValidateResponsesAsync(string[] responses);
    void Cancel();
}

internal interface IAgentForwardingChannel : System.IDisposable
{
    void Open(SshAuthenticationAgentType agentType, int channelId);
    void Close();
    int Send(MemorySlice<byte> data);
    int Receive(MemorySlice<byte> buffer);
}

internal interface ISshHostKey
{
    byte[] Sign(byte[] data, string algorithm, bool includeAlgorithm);
    byte[] GetPublicKey();
    SshHostKeyAlgorithm Algorithm { get; }
    string KeyAlgorithmId { get; }
    int KeySize { get; }
    Rebex.Security.Certificates.Certificate Certificate { get; }
    SshFingerprint Fingerprint { get; }
    byte[] GetPublicKey(string algorithm);
    bool HasPrivateKey { get; }
}

internal interface IForwardingHandler
{
    object CreateContext();
    /// <summary>
    /// Returns both a handle and an out error string, so a caller has two results to inspect.
    /// </summary>
    ChannelHandle OpenSession(string host, string originator, out string error);
    bool IsForwardingAllowed(string host, int port);
    /// <summary>
    /// Follows the Try pattern: the bool return and the out port come back together, and port must
    /// be assigned on every normal return.
    /// </summary>
    bool TryGetBoundPort(System.Net.Sockets.Socket socket, out int port);
    void StopForwarding(EndPoint endPoint, int port);
    ForwardingListener StartForwarding(System.Net.Sockets.Socket socket, int port);
    /// <summary>
    /// The Pair delivers the open result and the channel handle together from a single await.
    /// </summary>
    Task<Pair<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, ChannelHandle>> OpenDirectAsync(string host, int port);
}

internal delegate Task<bool> PasswordValidator(string username, string password);
