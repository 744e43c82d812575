namespace xaaom;

/// <summary>
/// TLS versions as ushort wire values, for example Tls13 = 772 = 0x0304; None is 0.
/// </summary>
internal enum TlsProtocolVersion : ushort
{
    None,
    Tls10 = 769,
    Tls11 = 770,
    Tls12 = 771,
    Tls13 = 772
}
