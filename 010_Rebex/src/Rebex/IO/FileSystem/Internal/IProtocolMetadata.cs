namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A container for file system protocol metadata.
    /// </summary>
    internal interface IProtocolMetadata : System.IDisposable
    {
        /// <summary>
        /// Gets the owner protocol metadata.
        /// </summary>
        IProtocolMetadata Owner { get; }
    }
}
