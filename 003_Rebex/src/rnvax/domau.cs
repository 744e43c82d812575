/*
 * Wraps another hloct and passes Configuration through to it, while Reset and Save do nothing:
 * Reset completes with null and Save completes at once.
 */
#nullable enable
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;

namespace rnvax
{
    public class domau : hloct
    {
        private readonly hloct inner;
        public domau(hloct inner) => this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
        public qxckt Configuration => inner.Configuration;
        public Task<string?> Reset(bool overwrite) => Task.FromResult<string?>(null);
        public Task Save(ServerConfigurationYaml value) => Task.CompletedTask;
    }

}
