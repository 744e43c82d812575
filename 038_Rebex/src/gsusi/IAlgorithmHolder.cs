namespace gsusi {

    /// <summary>
    /// This interface is implemented by types that can be connected to <see cref="dfq" />.
    /// </summary>
    public interface IAlgorithmHolder {
        /// <summary>
        /// Algorithm specification for sending.
        /// </summary>
        calgo SendAlgorithm { get; }
    }

}
