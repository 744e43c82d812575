namespace ntcst
{

    /// <summary>
    /// A channel listener.
    /// </summary>
    internal class ChannelListener
    {

        #region Properties

        /// <summary>
        /// Initialization task.
        /// </summary>
        public System.Threading.Tasks.Task<NestedChannelContext> InitializationTask { get; set; }

        /// <summary>
        /// Channel endpoint resolution task
        /// </summary>
        public System.Threading.Tasks.Task<System.Net.EndPoint> EndPointTask { get; set; }

        #endregion

    }
}
