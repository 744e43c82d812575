#nullable enable
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.Security;
using System;
using System.Linq;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Tls13 connection parameters.
/// </summary>
internal class Tls13ConnectionParameters
{
    /// <summary>
    /// Algorithms enabled for key exchange.
    /// </summary>
    public KeyExchangeAlgorithmSet KeyExchangeAlgorithms { get; private set; }

    /// <summary>
    /// Supported protocol versions.
    /// </summary>
    public OneOrMany<ProtocolVersion> SupportedVersions { get; private set; }

    /// <summary>
    /// Set of blocked content types.
    /// </summary>
    public BlockedContentTypeSet BlockedContentTypesSet { get; private set; }

    /// <summary>
    /// Set of possible cipher suites.
    /// </summary>
    public Tls13CipherSuite CipherSuites { get; private set; }

    /// <summary>
    /// Creates new connection parameter set.
    /// </summary>
    /// <param name="cipherSuites">Set of cipher suites.</param>
    public Tls13ConnectionParameters(Tls13CipherSuite cipherSuites)
        : this(cipherSuites, KeyExchangeAlgorithmSet.AllDefault, (OneOrMany<ProtocolVersion>)ProtocolVersion.Tls13, BlockedContentTypeSet.DefaultOnly)
    {
    }

    /// <summary>
    /// Creates new connection parameter set.
    /// </summary>
    /// <param name="cipherSuites">Set of cipher suites.</param>
    /// <param name="keyExchangeAlgorithms">Key exchange algorithms.</param>
    public Tls13ConnectionParameters(Tls13CipherSuite cipherSuites, KeyExchangeAlgorithmSet keyExchangeAlgorithms)
        : this(cipherSuites, keyExchangeAlgorithms, (OneOrMany<ProtocolVersion>)ProtocolVersion.Tls13, BlockedContentTypeSet.DefaultOnly)
    {
    }

    /// <summary>
    /// Creates new connection parameter set.
    /// </summary>
    /// <param name="cipherSuites">Set of cipher suites.</param>
    /// <param name="keyExchangeAlgorithms">Key exchange algorithms.</param>
    /// <param name="supportedVersions">Supported protocol versions.</param>
    /// <param name="blockedContentTypesSet">Set of blocked content types.</param>
    public Tls13ConnectionParameters(
        Tls13CipherSuite cipherSuites,
        KeyExchangeAlgorithmSet keyExchangeAlgorithms,
        OneOrMany<ProtocolVersion> supportedVersions,
        BlockedContentTypeSet blockedContentTypesSet)
    {
        // Key exchange and blocked-content sets are reference arguments and are checked for null
        // first, so every later step may rely on them being present.
        if (keyExchangeAlgorithms == null)
            throw new ArgumentNullException(nameof(keyExchangeAlgorithms));
        if (blockedContentTypesSet == null)
            throw new ArgumentNullException(nameof(blockedContentTypesSet));
        // Zero means no cipher suite flag is set; a parameter set must offer at least one suite.
        if (cipherSuites == 0)
            throw new ArgumentException("cipher sets can't be empty");
        // The versions must name TLS 1.3: empty is rejected, a single entry must be TLS 1.3, and a
        // list needs at least one TLS 1.3 entry, e.g. a list holding only TLS 1.2 is rejected.
        if (supportedVersions.IsEmpty
            || supportedVersions.IsSingle && supportedVersions.Single != ProtocolVersion.Tls13
            || supportedVersions.IsMany && !supportedVersions.Many.Any(IsTls13Version))
        {
            throw new ArgumentException(@$"The content types {nameof(ContentTypeProtocol.ContentType.Alert)} and {nameof(ContentTypeProtocol.ContentType.ApplicationData)} can not be blocked", nameof(supportedVersions));
        }

        // Properties are assigned only after every check has passed, so a constructed instance
        // always holds validated values.
        CipherSuites = cipherSuites;
        KeyExchangeAlgorithms = keyExchangeAlgorithms;
        SupportedVersions = supportedVersions;
        BlockedContentTypesSet = blockedContentTypesSet;
    }

    /// <summary>
    /// A cached static delegate, so the version check does not allocate a new lambda on each
    /// constructor call.
    /// </summary>
    private static readonly Func<ProtocolVersion, bool> IsTls13Version = version => version == ProtocolVersion.Tls13;
}
