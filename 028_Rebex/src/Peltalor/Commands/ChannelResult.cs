namespace Peltalor.Commands;

/// <summary>
/// Either an established data channel or an error.
/// </summary>
internal struct ChannelResult
{
    /// <summary>
    /// Gets the established channel.
    /// </summary>
    public Connection Channel { readonly get; private set; }

    /// <summary>
    /// Gets the error.
    /// </summary>
    public FtpError Error { readonly get; private set; }

    /// <summary>
    /// The implicit conversions let a method that returns ChannelResult return either a Connection
    /// or an FtpError directly. The other field keeps its default value.
    /// </summary>
    public static implicit operator ChannelResult(Connection channel)
    {
        return new ChannelResult { Channel = channel };
    }

    public static implicit operator ChannelResult(FtpError error)
    {
        return new ChannelResult { Error = error };
    }
}
