namespace gnyis
{
    /// <summary>
    ///     Describes files (data streams logically associated with nodes) availability or presence on a node.
    /// </summary>
    internal interface IContentPresence
    {
        /// <summary>
        /// True when the node has content.
        /// </summary>
        bool HasContent { get; }
    }
}
