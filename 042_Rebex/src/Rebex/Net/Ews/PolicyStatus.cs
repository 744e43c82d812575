namespace Rebex.Net.Ews;

/// <summary>
/// Returned status for the policy actions taken on the managed folder.
/// </summary>
public enum PolicyStatus
{
    /// <summary>
    /// Policy action processing was succeeded.
    /// </summary>
    Success,

    /// <summary>
    /// Policy action processing was failed.
    /// </summary>
    Failed,

    /// <summary>
    /// Policy action processing was suspended.
    /// </summary>
    Suspended,

    /// <summary>
    /// Policy action processing was stopped.
    /// </summary>
    Stopped
}
