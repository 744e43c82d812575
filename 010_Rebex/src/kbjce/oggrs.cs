namespace kbjce
{
    /// <summary>
    /// Represents an extensible interface for file system.
    /// </summary>
    internal class oggrs : helhy, bqwwq, zlnxc, System.Collections.Generic.IEnumerable<zlnxc>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:kbjce.oggrs"/> class.
        /// </summary>
        /// <param name="inner">Specifies the inner file system.</param>
        /// <param name="playout">Specifies play-out item.</param>
        /// <param name="root">Specifies the object to emulate as the root folder.</param>
        /// <param name="defaultRecord">Specifies a mutable item, containing default values for emulation.</param>
        public oggrs(bqwwq inner, uqbhi playout, zlnxc root, bxvuk defaultRecord = null) :
        base(inner, playout, root, defaultRecord)
        {
        }
    }
}
