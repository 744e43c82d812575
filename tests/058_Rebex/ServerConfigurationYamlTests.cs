using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Hashing.Argon2;
using Rebex.SftpServer.Config.YamlConfig;
using Xunit;
using YamlDotNet.Serialization;

namespace Tests.Part058;

public class ServerConfigurationYamlTests
{
	private static readonly IDeserializer Reader = new DeserializerBuilder().WithTypeConverter(ServerConfigurationYamlConverter.Instance).Build();

	[Fact]
	public void ReadsSectionsAndTakesTheSaltSizeForAPlainHashName()
	{
		var config = Reader.Deserialize<ServerConfigurationYaml>(
			"bindings:\n- port: 2222\n  sftp: true\nkeys:\n- server.key\nusers:\n  passwordHashAlgorithm: SHA512\n  passwordSaltSize: 16\n");

		Assert.Equal(2222, config.SshBindings[0].Port);
		Assert.True(config.SshBindings[0].Sftp);
		Assert.Equal(new[] { "server.key" }, config.Keys);
		Assert.Null(config.Ftp);
		var hash = Assert.IsType<HashingAlgorithmYaml>(config.Users.PasswordHashAlgorithm);
		Assert.Equal(HashingAlgorithmId.SHA512, hash.Algorithm);
		Assert.Equal(16, hash.SaltLength);
	}

	[Fact]
	public void WrittenArgon2SettingsReadBackTheSame()
	{
		var config = new ServerConfigurationYaml
		{
			Users = new UsersSectionYaml { PasswordHashAlgorithm = new Argon2ConfigurationYaml(new(ArgonType.Argon2id, 1024, 2, 1), 24, 32) },
		};

		var text = new SerializerBuilder().WithTypeConverter(ServerConfigurationYamlConverter.Instance).Build().Serialize(config);

		Assert.Equal(config.Users.PasswordHashAlgorithm, Reader.Deserialize<ServerConfigurationYaml>(text).Users.PasswordHashAlgorithm);
	}

	[Fact]
	public void LockoutPolicyRejectsAResetPeriodShorterThanTheLockout()
	{
		var result = new AccountLockoutPolicyValidator().Validate(new AccountLockoutPolicyYaml { LockoutDurationSeconds = 600, ResetCounterPeriodSeconds = 60 });

		Assert.False(result.IsValid);
		Assert.True(new AccountLockoutPolicyValidator().Validate(new AccountLockoutPolicyYaml { LockoutDurationSeconds = 60 }).IsValid);
	}
}
