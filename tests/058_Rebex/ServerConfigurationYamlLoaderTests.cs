using System;
using System.IO;
using System.Net;
using FluentValidation;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.YamlConfig;
using Xunit;

namespace Tests.Part058;

[Collection("Server configuration file")]
public class ServerConfigurationYamlLoaderTests
{
	/// <summary>
	/// The configuration file that the start reads (data/config.yaml) reaches the server's configuration: a binding,
	/// a key path taken from the data folder, the lockout policy, and an FTP binding with its mode and data ports.
	/// </summary>
	[Fact]
	public void FileSectionsReachTheServerConfiguration()
	{
		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllText(path, "bindings:\n- ipAddress: 127.0.0.1\n  port: 2222\n  scp: true\nkeys:\n- host.key\n"
				+ "security:\n  accountLockoutPolicy:\n    threshold: 3\n    lockoutDurationSeconds: 60\n    resetCounterPeriodSeconds: 120\n"
				+ "ftp:\n  bindings:\n  - ipAddress: 127.0.0.1\n    port: 2121\n    mode: explicitPlain\n    dataPortRange: 50000-50010\n");

			var config = ServerConfigurationYamlLoader.Load(path);

			var binding = Assert.Single(config.SftpBindings);
			Assert.Equal("127.0.0.1:2222", binding.Endpoint.ToString());
			Assert.True(binding.EnableSftp);
			Assert.True(binding.EnableScp);
			Assert.Equal(new[] { PathUtils.GetFullPath("host.key") }, config.ServerKeys);
			Assert.Equal(3, config.Alp.Threshold);
			Assert.Equal(TimeSpan.FromSeconds(60), config.Alp.LockoutDuration);
			Assert.Equal(TimeSpan.FromSeconds(120), config.Alp.ResetCounterPeriod);
			var ftp = Assert.Single(config.Ftp.Bindings);
			Assert.True(config.Ftp.Enabled);
			Assert.Equal("127.0.0.1:2121", ftp.Endpoint.ToString());
			Assert.Equal(FtpMode.ExplicitPlain, ftp.Mode);
			Assert.Equal("50000-50010", ftp.DataPortRange.ToString());
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// A file that the configuration's validator refuses is refused at load with the rule's message, as the start
	/// reports it (ValidationException); the configuration shipped in data/config.yaml passes.
	/// </summary>
	[Fact]
	public void AFileTheValidatorRefusesIsRefusedWithTheRulesMessage()
	{
		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllText(path, "bindings:\n- port: 2222\n  sftp: false\n  scp: false\n");

			var error = Assert.Throws<ValidationException>(() => ServerConfigurationYamlLoader.Load(path));

			Assert.Contains("At least one SSH subsystem must be enabled.", error.Message);
			Assert.Equal(22, ((IPEndPoint)Assert.Single(ServerConfigurationYamlLoader.Load(Path.Combine(AppContext.BaseDirectory, "data", "config.yaml")).SftpBindings).Endpoint).Port);
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// The ssh section's algorithm names are checked against the names the SSH layer knows (029's SshSupport lists):
	/// names the built server offers load; an unknown name is refused with the rule's message, which names it.
	/// </summary>
	[Fact]
	public void SshAlgorithmNamesTheServerOffersLoadAndAnUnknownOneIsRefused()
	{
		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllText(path, "ssh:\n  encryptionAlgorithms:\n  - aes256-ctr\n  - aes128-cbc\n  macAlgorithms:\n  - hmac-sha2-256\n"
				+ "  kexAlgorithms:\n  - curve25519-sha256@libssh.org\n  - diffie-hellman-group14-sha1\n"
				+ "  hostKeyAlgorithms:\n  - rsa-sha2-256\n  - ecdsa-sha2-nistp256\n");
			ServerConfigurationYamlLoader.Load(path);

			File.WriteAllText(path, "ssh:\n  encryptionAlgorithms:\n  - aes256-ctr\n  - aes1024-ctr\n");
			var error = Assert.Throws<ValidationException>(() => ServerConfigurationYamlLoader.Load(path));

			Assert.EndsWith("aes1024-ctr", Assert.Single(error.Errors).ErrorMessage);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
