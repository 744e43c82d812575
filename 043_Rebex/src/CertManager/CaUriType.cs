// ReSharper disable once CheckNamespace
namespace CertManager;

/// <summary>
/// Format of a certificate access URI type.
/// </summary>
public enum CaUriType
{
    /// <summary>
    /// File.
    /// </summary>
    File,
    /// <summary>
    /// Certificate store.
    /// </summary>
    Store,
}
