#nullable enable
using System;
using Rebex.Net.Tls13.ContentTypeProtocol;
using Rebex.Net.Tls13.ExtensionsProtocol;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.Security;
namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Represents state shared across key related states, like server-fin or client-fin state.
/// </summary>
internal class Tls13KeyConnectionStateData : Tls13ConnectionStateData
{
    /// <summary>
    /// PskSessionTickets are disabled.
    /// </summary>
    public const string PskSessionTicketsDisabled = "PskSessionTickets are disabled.";

    /// <summary>
    /// This lock only records a locked or unlocked state through Lock, Unlock and IsLocked; none of
    /// the members below check it.
    /// </summary>
    private readonly ReferenceLockableObject inUsageThreadLocalVariablesMutability;
    private int validEpoch;
    private int? epochForWriteTrafficSecret;

    private Optional<CertificateEntry> certificate;
    private Optional<CertificateVerify> certificateVerificationPayload;

    private Signer? peerSigner;

    private string serverName;

    private MemoryFragment<byte> exporterMasterSecret;

    /// <summary>
    /// Initializes new instance of the class.
    /// </summary>
    public Tls13KeyConnectionStateData()
    {
        inUsageThreadLocalVariablesMutability = new ReferenceLockableObject();
        certificate = Optional<CertificateEntry>.None;
        certificateVerificationPayload = Optional<CertificateVerify>.None;
        serverName = string.Empty;
        // Minus one marks that no epoch has been set yet.
        validEpoch = -1;
        // Null means no epoch is yet tied to the write traffic secret.
        epochForWriteTrafficSecret = default;
    }

    /// <summary>
    /// Get or sets new valid epoch of message.
    /// </summary>
    public int ValidEpoch
    {
        get => validEpoch;
        set => validEpoch = value;
    }

    /// <summary>
    /// Get or sets new valid epoch for epoch related to write traffic secret.
    /// </summary>
    public int? EpochForWriteTrafficSecret
    {
        get => epochForWriteTrafficSecret;
        set => epochForWriteTrafficSecret = value;
    }

    /// <summary>
    /// Gets or sets peer last <see cref="CertificateEntry"/>.
    /// </summary>
    public Optional<CertificateEntry> Certificate
    {
        get => certificate;
        set => certificate = value;
    }

    /// <summary>
    /// Gets or sets peer last <see cref="Certificate"/>.
    /// </summary>
    public Optional<CertificateVerify> CertificateVerify
    {
        get => certificateVerificationPayload;
        set => certificateVerificationPayload = value;
    }

    /// <summary>
    /// Not available in this state; both accessors throw <see cref="InvalidOperationException"/>.
    /// </summary>
    public Ref<Signer> PeerSignerReference
    {
        // Both accessors always throw; use PeerSigner for the signer in this state.
        get => throw new InvalidOperationException("The value is not available.");
        set => throw new InvalidOperationException("The value is not available.");
    }

    /// <summary>
    /// Gets or sets the peer signer.
    /// </summary>
    public Signer? PeerSigner
    {
        get => peerSigner;
        set => peerSigner = value;
    }

    /// <summary>
    /// Gets whether this instance is locked.
    /// </summary>
    public bool IsLocked => inUsageThreadLocalVariablesMutability.IsLocked;

    /// <summary>
    /// Server name as per RFC6066 named host_name. Used for SNI. Used in server if peer
    /// request SNI extension.
    /// </summary>
    public string ServerName
    {
        get => serverName;
        set => serverName = value;
    }

    /// <summary>
    /// Secret used to hold PSK defined exporter key.
    /// </summary>
    public MemoryFragment<byte> ExporterMasterSecret
    {
        get => exporterMasterSecret;
        set => exporterMasterSecret = value;
    }

    /// <summary>
    /// Unlocks this instance.
    /// </summary>
    public bool Unlock() => inUsageThreadLocalVariablesMutability.Unlock();

    /// <summary>
    /// Locks this instance.
    /// </summary>
    public bool Lock() => inUsageThreadLocalVariablesMutability.Lock();
}
