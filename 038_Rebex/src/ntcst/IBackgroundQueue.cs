namespace ntcst;

/// <summary>
/// Defines the generic asynchronous background operation queue.
/// </summary>
public interface IBackgroundQueue
{
    /// <summary>
    /// Schedules the specified action into a task scheduler dispatch queue.
    /// </summary>
    rdvpu Schedule(kdezl action, ljjju cancellationToken);
}
