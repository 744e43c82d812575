namespace ipksn {
/// <summary>
/// Defines content type for a TLS Record Protocol.
/// </summary>
internal enum ContentKind : byte {
    /// <summary>
    /// Record content type numbers as they appear on the wire.
    /// </summary>
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23
}
}
