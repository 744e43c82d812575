namespace Rebex.IO.Compression
{
    /// <summary>
	/// Specifies default maximum number of threads, that can be used for solid block input processing.
	/// </summary>
	public enum InputActiveThreadsCount
    {
        /// <summary>
        /// Classic behavior.
        /// </summary>
        Single = 0,

        /// <summary>
        /// Multithreaded processing.
        /// </summary>
        Multi = 1
    }
}
