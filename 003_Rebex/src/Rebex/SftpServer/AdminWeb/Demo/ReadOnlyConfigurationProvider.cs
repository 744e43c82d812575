/*
 * Wraps another configuration provider and forwards reads and Reset to it. Save completes at once
 * without writing, so edits are dropped.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Demo
{
    /// <summary>Configuration provider wrapper that does not save changes.</summary>
    public class ReadOnlyConfigurationProvider : IServerConfigurationProvider
    {
        private readonly IServerConfigurationProvider _inner;

        public ReadOnlyConfigurationProvider(IServerConfigurationProvider inner) => _inner = inner ?? throw new ArgumentNullException(nameof (inner));

        public ServerConfiguration Configuration => _inner.Configuration;

        /// <summary>
        /// Reset is not blocked; it runs on the inner provider with the given overwrite flag.
        /// </summary>
        public Task Reset(bool overwrite)
        {
            return _inner.Reset(overwrite);
        }

        public Task Save(ServerConfigurationYaml value)
        {
            // The value is discarded, and Configuration keeps returning the inner provider's
            // state.
            return Task.CompletedTask;
        }
    }
}
