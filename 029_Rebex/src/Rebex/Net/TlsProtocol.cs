namespace Rebex.Net
{
    /// <summary>
    /// Values are the wire version with the major byte high and the minor byte low. For example,
    /// TLS12 = 771 = 0x0303 (major 3, minor 3) and SSL30 = 768 = 0x0300.
    /// </summary>
    public enum TlsProtocol
    {
        None = 0,
        SSL30 = 768,
        TLS10 = 769,
        TLS11 = 770,
        TLS12 = 771,
        TLS13 = 772,
    }
}
