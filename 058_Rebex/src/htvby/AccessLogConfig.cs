using System.Diagnostics.CodeAnalysis;

namespace htvby;

/// <summary>
/// Represents access and Sftp and Scp logging configuration.
/// </summary>
public class AccessLogConfig
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly string? location;

    /// <summary>
    /// Gets the log location.
    /// </summary>
    public string? Location
    {
        get => location;
        init => location = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly string[] targets = System.Array.Empty<string>();

    /// <summary>
    /// Gets enabled logging targets.
    /// </summary>
    public string[] Targets 
    { 
        get => targets;
        init => targets = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly string[] fileEvents = System.Array.Empty<string>();

    /// <summary>
    /// Gets or sets what kind of Events tracked.
    /// </summary>
    public string[] FileEvents
    {
        get => fileEvents;
        init => fileEvents = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly string[] connectionEvents = System.Array.Empty<string>();

    /// <summary>
    /// Gets or sets what kind of Connection Events tracked.
    /// </summary>
    public string[] ConnectionEvents
    {
        get => connectionEvents;
        init => connectionEvents = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly string[] cliEvents = System.Array.Empty<string>();

    /// <summary>
    /// Gets or sets what kind of Cli Events tracked.
    /// </summary>
    public string[] CliEvents
    {
        get => cliEvents;
        init => cliEvents = value;
    }

    /// <summary>
    /// Gets or sets what kind of unknown Events tracked.
    /// </summary>
    public string? UnknownEvents { get; init; }

    /// <summary>
    /// Gets the quota for saving log files in bytes.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly long quota;

    /// <summary>
    /// Gets or sets the quota for saving log files in bytes.
    /// </summary>
    public long Quota
    {
        get => quota;
        init => quota = value;
    }

    /// <summary>
    /// Gets the duration how long to save log files.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly System.TimeSpan retentionPeriod;

    /// <summary>
    /// Gets or sets the duration how long to save log files.
    /// </summary>
    public System.TimeSpan RetentionPeriod
    {
        get => retentionPeriod;
        init => retentionPeriod = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly System.TimeSpan compressionPeriod;

    /// <summary>
    /// Gets or sets the maximum duration how long to gzip log files.
    /// </summary>
    public System.TimeSpan CompressionPeriod
    {
        get => compressionPeriod;
        init => compressionPeriod = value;
    }
}
