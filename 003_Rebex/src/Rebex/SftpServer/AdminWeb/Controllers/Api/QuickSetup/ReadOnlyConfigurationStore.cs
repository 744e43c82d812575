/*
 * Wraps another configuration store: reads and Reset pass through, while Save drops the value and
 * leaves the inner store unchanged.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;
using bovsh;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.QuickSetup {
	public class ReadOnlyConfigurationStore : IConfigurationStore {
		private readonly IConfigurationStore inner;

		public ReadOnlyConfigurationStore(IConfigurationStore inner) => this.inner = inner ?? throw new ArgumentNullException(nameof(inner));

		public ServerConfiguration Configuration {
			get => this.inner.Configuration;
		}

		public Task Reset(bool overwrite) {
			return this.inner.Reset(overwrite);
		}

		public Task Save(ServerConfigurationYaml value) {
			// An already completed task lets awaiting callers continue as if the save happened.
			return Task.CompletedTask;
		}
	}
}
