// ReSharper disable once CheckNamespace
namespace CertManager;

/// <summary>
/// Codes returned by loading and chain lookup; None is 0, so a default CaUriErrorInfo means
/// success.
/// </summary>
public enum CaUriError
{
    /// <summary>
    /// No errors.
    /// </summary>
    None,
    /// <summary>
    /// Generic error.
    /// </summary>
    Error,
    /// <summary>
    /// URI ist not valid.
    /// </summary>
    InvalidFormat,
    /// <summary>
    /// Certificate store should contain a valid location (like CERT:CurrentUser\My).
    /// </summary>
    CertificateStoreLocationMissing,
    /// <summary>
    /// Certificate access URI contains unrecognized extra values.
    /// </summary>
    UnexpectedAdditionalParameters,
    /// <summary>
    /// Name-Value collection contains duplicate value names.
    /// </summary>
    DuplicateValueNames,
    /// <summary>
    /// No suitable certificate found in the location.
    /// </summary>
    NoMatchingCertificates,
    /// <summary>
    /// Specified file does not exist.
    /// </summary>
    FileNotFound,
    /// <summary>
    /// No private key or public key found in the file.
    /// </summary>
    LeafNotFound,
    /// <summary>
    /// Error loading file.
    /// </summary>
    FileLoad,
    /// <summary>
    /// Error loading private key.
    /// </summary>
    SeparateKeyFileLoad,
    /// <summary>
    /// No valid certificate chain found.
    /// </summary>
    NoValidCertificateChain,
    /// <summary>
    /// Error opening specified certificate store.
    /// </summary>
    CertificateStoreOpen,
    /// <summary>
    /// Error listing certificates.
    /// </summary>
    CertificateStoreList,
    /// <summary>
    /// Error building certificate chain.
    /// </summary>
    ChainBuilding,
    /// <summary>
    /// No candidates selected.
    /// </summary>
    NoSelectedCandidates
}
