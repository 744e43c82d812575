/*
 * Exception for canceled tasks. Task.Wait throws a new instance wrapped in a soadz when the task's
 * status is Canceled.
 */
using System.Runtime.Serialization;


[System.Serializable()]
internal class TaskCanceledException : System.OperationCanceledException
{
    public TaskCanceledException()
        : base("A task was canceled.")
    {
    }

    public TaskCanceledException(string message)
        : base(message)
    {
    }

    public TaskCanceledException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Serialization constructor, needed so that the [Serializable] exception can be deserialized.
    /// </summary>
    protected TaskCanceledException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }

}
