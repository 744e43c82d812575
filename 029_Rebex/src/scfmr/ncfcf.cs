namespace scfmr;

/// <summary>
/// Specifies the connection type.
/// </summary>
public enum ncfcf
{
    /// <summary>
    /// Server connection.
    /// </summary>
    kdidz = 1,
    /// <summary>
    /// Client connection.
    /// </summary>
    ltcmc = 2
}
