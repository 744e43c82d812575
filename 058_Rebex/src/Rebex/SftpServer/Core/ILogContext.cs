using JetBrains.Annotations;
using Serilog;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Allows provision of logger and context to execution flow in a scoped manner.
    /// </summary>
    [PublicAPI]
    public interface ILogContext
    {
        /// <summary>
        /// Gets collection of private keys with their locations.
        /// </summary>
        global::System.Collections.Generic.ICollection<global::Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation> PrivateKeys { get; }

        /// <summary>
        /// Adds serialization prefix to context.
        /// </summary>
        /// <param name="serializationPrefix">Prefix.</param>
        void AddSerializationPrefix(string serializationPrefix);
    }

    /// <summary>
    /// Represents factory for creating <see cref="ILogContext"/> instances.
    /// </summary>
    [PublicAPI]
    public interface ILogContextFactory
    {
        /// <summary>
        /// Creates and scopes new logger.
        /// </summary>
        /// <param name="outerLogger">Logger.</param>
        /// <param name="propertyNames">Names of context that results in logging scope.</param>
        /// <returns>Context.</returns>
        ILogContext CreateScope(global::Serilog.ILogger outerLogger, params string[] propertyNames);
    }
}
