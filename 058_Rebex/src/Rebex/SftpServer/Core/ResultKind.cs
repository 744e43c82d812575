namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents a three-valued result.
    /// </summary>
    public enum ResultKind
    {
        /// <summary>
        /// None is zero, so a default-initialized value means no result.
        /// </summary>
        None = 0,

        Success = 1,

        Failure = 2,
    }
}
