namespace ipksn {
/// <summary>
/// Indicates the role a Tls implementation will assume during its session.
/// </summary>
internal enum EndpointRole : byte {
    /// <summary>
    /// Values start at 1, so a zeroed field matches no named member.
    /// </summary>
    None = 1,
    /// <summary>
    /// Client role.
    /// </summary>
    Client = 3,
    /// <summary>
    /// Server role.
    /// </summary>
    Server = 4
}
}
