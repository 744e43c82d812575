using System;
using System.IO;
using System.Linq;
using System.Net;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.SftpServer.Config.YamlConfig;
using Xunit;
using AppPaths = mhtpo.AppPaths;

namespace Tests.Part003;

// These tests rewrite the server's data/config.yaml, which the server's tests read: they run alone.
[CollectionDefinition("Server configuration file", DisableParallelization = true)]
public class ServerConfigurationFileCollection
{
}

/// <summary>
/// The configuration pages over the server's configuration file (data/config.yaml, as the server's start reads it),
/// and the keys routes. The file is put back as it was after each test.
/// </summary>
[Collection("Server configuration file")]
public class WebAdminConfigurationTests
{
	private static void KeepingConfigFile(Action test)
	{
		string original = File.ReadAllText(AppPaths.ConfigPath);
		try
		{
			test();
		}
		finally
		{
			File.WriteAllText(AppPaths.ConfigPath, original);
		}
	}

	[Fact]
	public void ConfigYamlIsTheServersFileAndOneTheServerRefusesIsNotSaved() => KeepingConfigFile(() =>
	{
		using var client = WebAdminTests.SignedIn();
		string original = File.ReadAllText(AppPaths.ConfigPath);
		Assert.Equal(original, client.Get("Api/GetConfigYaml").Content.ReadAsStringAsync().Result);

		var refused = client.Post("Api/SaveConfigYaml", "bindings:\n- port: 70000\n");
		Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
		Assert.Contains("65535", refused.Content.ReadAsStringAsync().Result);
		Assert.Equal(original, File.ReadAllText(AppPaths.ConfigPath));

		client.Json(client.Post("Api/SaveConfigYaml", original + "ssh:\n  banner: Welcome\n"));
		Assert.Equal(22, ((IPEndPoint)Assert.Single(ServerConfigurationYamlLoader.Load(AppPaths.ConfigPath).SftpBindings).Endpoint).Port);
		Assert.Equal("Welcome", (string)client.Json(client.Get("Api/GetSshAdditionalConfiguration"))["banner"]);
	});

	[Fact]
	public void SectionSavedIsCheckedAsTheServerChecksItsFile() => KeepingConfigFile(() =>
	{
		using var client = WebAdminTests.SignedIn();

		var refused = client.Post("Api/SaveSshAdditionalConfiguration", new { banner = "Hello", maxSessionTransferredBytes = 1000 });
		Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
		Assert.Contains("16777216", refused.Content.ReadAsStringAsync().Result);

		var binding = new { address = "127.0.0.1", port = 2222, scp = false, sftp = true };
		var endpoints = client.Post("Api/SaveEndpointConfiguration", new { bindings = new[] { binding, binding }, ipFilter = new { allow = Array.Empty<string>(), deny = new[] { "not-an-address" } } });
		Assert.Equal(HttpStatusCode.BadRequest, endpoints.StatusCode);
		Assert.Contains("Another endpoint is already configured for '127.0.0.1:2222'", endpoints.Content.ReadAsStringAsync().Result);
		Assert.Contains("Invalid IP address or subnet: 'not-an-address'", endpoints.Content.ReadAsStringAsync().Result);
		// no binding list at all: refused as empty, not a server error
		var noBindings = client.Post("Api/SaveEndpointConfiguration", new { bindings = (object)null });
		Assert.Equal(HttpStatusCode.BadRequest, noBindings.StatusCode);
		Assert.Contains("must not be empty", noBindings.Content.ReadAsStringAsync().Result);

		client.Json(client.Post("Api/SaveUserConfiguration", new { lockoutPolicy = new { threshold = 3 } }));
		Assert.Equal(3, ServerConfigurationYamlLoader.Load(AppPaths.ConfigPath).Alp.Threshold);
		Assert.Equal(3, (int)client.Json(client.Get("Api/GetUserConfiguration"))["lockoutPolicy"]["threshold"]);
		Assert.Single(ServerConfigurationYamlLoader.Load(AppPaths.ConfigPath).SftpBindings);
	});

	[Fact]
	public void DemoModeSavesNoConfigurationAndLoadsNoKeys() => KeepingConfigFile(() =>
	{
		var demo = WebAdminTests.StartAdmin(null, "--demo");
		string name = WebAdminTests.AddServerUser("secret", administrator: true);
		using var client = new WebAdminTests.AdminClient(demo);
		Assert.Equal(HttpStatusCode.OK, client.SignIn(name, "secret").StatusCode);
		string original = File.ReadAllText(AppPaths.ConfigPath);

		Assert.True(client.Post("Api/SaveConfigYaml", original + "ssh:\n  banner: Demo\n").IsSuccessStatusCode);
		Assert.Equal(original, File.ReadAllText(AppPaths.ConfigPath));
		string keyFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "host.key");
		SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519).Save(keyFile, null, PrivateKeyFormat.NewOpenSsh);
		Assert.Empty(client.Json(client.Post("Api/LoadKeys", keyFile))["associatedKeys"].AsArray());
	});

	[Fact]
	public void ResetConfigurationPutsTheDefaultInPlaceOnlyWhenAskedToOverwrite() => KeepingConfigFile(() =>
	{
		using var client = WebAdminTests.SignedIn();
		string defaultPath = Path.Combine(AppPaths.DataDirectory, AppPaths.DefaultConfigFileName);
		string original = File.ReadAllText(AppPaths.ConfigPath);
		string defaults = original + "# the default configuration\n";
		File.WriteAllText(defaultPath, defaults);
		try
		{
			Assert.True(client.Post("Api/ResetConfiguration", false).IsSuccessStatusCode);
			Assert.Equal(original, File.ReadAllText(AppPaths.ConfigPath));

			Assert.True(client.Post("Api/ResetConfiguration", true).IsSuccessStatusCode);
			Assert.Equal(defaults, File.ReadAllText(AppPaths.ConfigPath));
		}
		finally
		{
			File.Delete(defaultPath);
		}
	});

	[Fact]
	public void PublicKeysAreParsedAndAPrivateKeyFileLoaded()
	{
		using var client = WebAdminTests.SignedIn();
		var first = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
		var second = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
		string Line(SshPublicKey key) => key.KeyAlgorithmName + " " + Convert.ToBase64String(key.GetBytes()) + " me@example";

		var parsed = client.Json(client.Post("Api/ParsePublicKey", Line(first)));
		Assert.Equal(first.Fingerprint.ToString(SignatureHashAlgorithm.SHA256, true), (string)parsed["fingerprint"]);
		Assert.Equal(HttpStatusCode.BadRequest, client.Post("Api/ParsePublicKey", "ssh-ed25519 notakey").StatusCode);

		var loaded = client.Json(client.Post("Api/LoadPublicKeys", System.Text.Encoding.UTF8.GetBytes(Line(first) + "\n" + Line(second) + "\n"))).AsArray();
		Assert.Equal(new[] { "ssh-ed25519", "ssh-rsa" }, loaded.Select(k => (string)k["algorithm"]).ToArray());

		string keyFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "host.key");
		second.Save(keyFile, null, PrivateKeyFormat.NewOpenSsh);
		var group = client.Json(client.Post("Api/LoadKeys", keyFile));
		Assert.Equal(second.Fingerprint.ToString(SignatureHashAlgorithm.SHA256, true), (string)group["associatedKeys"][0]["sha256Fingerprint"]);
		var missing = client.Json(client.Post("Api/LoadKeys", keyFile + ".missing"));
		Assert.NotNull((string)missing["error"]);
		Assert.Empty(missing["associatedKeys"].AsArray());
	}

	// Api/GetStatus (anonymous) tells how the server's start finds its configuration file, GetStatusDetails also the
	// admin's service; the controller takes the service controllers of the server and the admin, so off Windows both
	// are refused, as the server's svc verbs are.
	[Fact]
	public void StatusIsRefusedOffWindowsAndReportsTheConfigurationFileOnWindows()
	{
		using var client = WebAdminTests.SignedIn();
		var status = client.Get("Api/GetStatus");
		var details = client.Get("Api/GetStatusDetails");
		if (!OperatingSystem.IsWindows())
		{
			Assert.Equal(HttpStatusCode.InternalServerError, status.StatusCode);
			Assert.Equal(HttpStatusCode.InternalServerError, details.StatusCode);
			return;
		}
		Assert.Equal(0, (int)client.Json(status)["configStatus"]);
		Assert.Equal(22, (int)client.Json(details)["sftpServerEndpoints"][0]["port"]);
	}
}
