namespace ipksn {
/// <summary>
/// Indicates the role a Tls implementation will assume during its session.
/// </summary>
internal enum ConnectionRole : byte {
    /// <summary>
    /// Same meaning as EndpointRole but with other numbers, so a value must not be cast between the
    /// two enums.
    /// </summary>
    None = 1,
    /// <summary>
    /// Client role.
    /// </summary>
    Client = 2,
    /// <summary>
    /// Server role.
    /// </summary>
    Server = 3
}
}
