using System;
using System.IO;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.YamlConfig;
using Xunit;

namespace Tests.Part058;

public class ServerConfigurationYamlLoaderTests
{
	/// <summary>
	/// The configuration file that the start reads (data/config.yaml) reaches the server's configuration: a binding,
	/// a key path taken from the data folder, and the lockout policy.
	/// </summary>
	[Fact]
	public void FileSectionsReachTheServerConfiguration()
	{
		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllText(path, "bindings:\n- ipAddress: 127.0.0.1\n  port: 2222\n  scp: true\nkeys:\n- host.key\n"
				+ "security:\n  accountLockoutPolicy:\n    threshold: 3\n    lockoutDurationSeconds: 60\n    resetCounterPeriodSeconds: 120\n");

			var config = ServerConfigurationYamlLoader.Load(path);

			var binding = Assert.Single(config.SftpBindings);
			Assert.Equal("127.0.0.1:2222", binding.Endpoint.ToString());
			Assert.True(binding.EnableSftp);
			Assert.True(binding.EnableScp);
			Assert.Equal(new[] { PathUtils.GetFullPath("host.key") }, config.ServerKeys);
			Assert.Equal(3, config.Alp.Threshold);
			Assert.Equal(TimeSpan.FromSeconds(60), config.Alp.LockoutDuration);
			Assert.Equal(TimeSpan.FromSeconds(120), config.Alp.ResetCounterPeriod);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
