namespace qqlck
{
    /// <summary>
    /// Representation of a message structure used internally by the class when handling some types of shared access requests.
    /// </summary>
    /// <exclude />
    internal enum SharedAccessMessageType : byte
    {
        /// <summary>
        /// Explicit value 20 starts the sequence, so the following members are implicitly 21, 22
        /// and 23 in byte storage.
        /// </summary>
        OpenRequest = 20,
        OpenResponse,
        CloseRequest,
        CloseResponse,
    }
}
