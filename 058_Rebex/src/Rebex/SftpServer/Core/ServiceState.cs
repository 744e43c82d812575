using JetBrains.Annotations;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents status of a service.
    /// </summary>
    [PublicAPI]
    public enum ServiceState
    {
        /// <summary>
        /// Service is stopped, not running.
        /// </summary>
        Stopped,

        /// <summary>
        /// Service requested to start, is starting, but is not yet running.
        /// </summary>
        StartPending,

        /// <summary>
        /// Service is running.
        /// </summary>
        Running,

        /// <summary>
        /// Service is stopping, but is not yet stopped.
        /// </summary>
        Stopping,

        /// <summary>
        /// Service requested to stop, is stopping, but is not yet stopped.
        /// </summary>
        StopPending,

        /// <summary>
        /// Service is stopped, but is expected to continue, abruptly stopped by service manager with intent to continue - e.g. service had to do some of the updating steps, but is scheduled to continue.
        /// </summary>
        Suspended,
    }
}
