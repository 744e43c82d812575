namespace tyfsv
{
    /// <summary>
    /// Configures the producer-consumer collection to which the data flow node sends the outputs.
    /// </summary>
    internal class sbnuc
    {
        /// <summary>
        /// The parameterless constructor selects nemfr.toxfs, whereas the shared default iqjnt uses
        /// nemfr.vpigz, so new sbnuc() is not the same as iqjnt.
        /// </summary>
        public sbnuc()
        {
            this.yrkpt = kycsi.ihrmj;
            this.qgkrv = nemfr.toxfs;
            this.rasdg = false;
        }

        /// <summary>
        /// The arguments are stored as given; none is validated.
        /// </summary>
        public sbnuc(nemfr producerConsumerCollectionType, kycsi completionStrategy, bool syncAcceptInputOnAllOutputNodesAllowed)
        {
            this.qgkrv = producerConsumerCollectionType;
            this.yrkpt = completionStrategy;
            this.rasdg = syncAcceptInputOnAllOutputNodesAllowed;
        }

        /// <summary>
        /// Gets the type of the producer consumer collection.
        /// </summary>
        /// <value>The type of the producer consumer collection.</value>
        public nemfr qgkrv { get; private set; }

        /// <summary>
        /// Gets the completion strategy.
        /// The completion strategy determines how the node behaves when its completion is requested.
        /// </summary>
        /// <value>The completion strategy.</value>
        public kycsi yrkpt { get; private set; }

        /// <summary>
        /// Gets a value that determines whether the data flow node can synchronously accept input when all connected output nodes are synchronous.
        /// This property has no effect when the execution flow direction is opposite to the data flow direction.
        /// </summary>
        /// <value>
        /// <c>true</c> if node can synchronously accept input when all connected output nodes are synchronous; otherwise, <c>false</c>.
        /// </value>
        public bool rasdg { get; private set; }

        /// <summary>
        /// Gets the default settings.
        /// </summary>
        public static sbnuc iqjnt
        {
            // Returns one shared instance; its setters are private, so sharing it between nodes
            // cannot leak changes.
            get { return defaultSettings; }
        }

        /// <summary>
        /// Synchronous acceptance across output nodes is off by default.
        /// </summary>
        static readonly sbnuc defaultSettings = new sbnuc(nemfr.vpigz, kycsi.ihrmj, false);
    }
}
