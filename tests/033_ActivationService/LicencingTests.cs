using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using CaldaNix.LicencingClient;
using Stubs.ActivationServer;
using Xunit;

namespace Tests.Part033;

/// <summary>
/// The licence client against the activation server's stand-in on 127.0.0.1, which refuses everything. The product's
/// public key is one the test makes; no licence is made or signed with it.
/// </summary>
public sealed class LicencingTests : IDisposable
{
	private readonly ActivationServer server = new ActivationServer();
	private readonly string folder = Directory.CreateTempSubdirectory().FullName;
	private readonly Licencing licencing;

	public LicencingTests()
	{
		Licencing.ServerUri = server.ServiceUri;
		using var productKey = new RSACryptoServiceProvider(2048);
		licencing = new Licencing(productKey.ExportCspBlob(false)) { LicenceFile = Path.Combine(folder, "licence.dat") };
	}

	public void Dispose()
	{
		server.Dispose();
		Directory.Delete(folder, true);
	}

	[Fact]
	public void NoLicenceFileIsNotActivated()
	{
		Assert.Equal(Licencing.LicenceState.NoLicenceFile, licencing.CheckActivationState(out _));
	}

	[Fact]
	public void LicenceFileSignedByAnotherKeyIsRefused()
	{
		// licence.dat's own layout: lengths of data, signature and IV, then each; the data TripleDES-encrypted with
		// the MD5 of the machine hash, the signature by a key that is not the product's
		string hash = licencing.GetPreferredMachineHash();
		using var crypto = TripleDES.Create();
		crypto.Key = MD5.HashData(Encoding.Unicode.GetBytes("SHA256:" + hash));
		byte[] json = Encoding.Unicode.GetBytes("{\"Owner\":\"someone\"}");
		byte[] data = crypto.CreateEncryptor().TransformFinalBlock(json, 0, json.Length);
		using var otherKey = RSA.Create(2048);
		byte[] signature = otherKey.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		using (var writer = new BinaryWriter(File.Create(licencing.LicenceFile)))
		{
			writer.Write(data.Length);
			writer.Write(signature.Length);
			writer.Write(crypto.IV.Length);
			writer.Write(data);
			writer.Write(signature);
			writer.Write(crypto.IV);
		}

		Assert.Equal(Licencing.LicenceState.NoMatchingMachineId, licencing.CheckActivationState(out string matched));
		Assert.Equal("", matched);
	}

	[Fact]
	public void ActivationRefusedByTheServerWritesNoLicence()
	{
		var result = licencing.PerformActivation(Guid.NewGuid().ToString(), 8080).GetAwaiter().GetResult();

		Assert.Equal(Licencing.ActivationResult.NoSuchKey, result);
		Assert.False(File.Exists(licencing.LicenceFile));
		Assert.Equal(Licencing.ActivationResult.InvalidKey, licencing.PerformActivation("not a key", 8080).GetAwaiter().GetResult());
	}

	[Fact]
	public void RequeryRefusedRemovesTheLicenceFile()
	{
		File.WriteAllText(licencing.LicenceFile, "cached licence");

		Assert.False(licencing.Requery(8080).GetAwaiter().GetResult());
		Assert.False(File.Exists(licencing.LicenceFile));
	}

	[Fact]
	public void UsageReplyNotSignedByTheProductKeyIsRefused()
	{
		Assert.Equal("No activated licence to report under.", licencing.ReportUsage(new UsageReport()).GetAwaiter().GetResult().Error);

		// behind the licence check: the activation that a valid licence.dat would give
		typeof(Licencing).GetProperty(nameof(Licencing.Info)).SetValue(licencing, new Licencing.LicenceData { ActivationID = Guid.NewGuid() });
		var result = licencing.ReportUsage(new UsageReport { InstallationId = Guid.NewGuid() }).GetAwaiter().GetResult();

		Assert.Equal(200, result.StatusCode);
		Assert.False(result.Verified);
		Assert.Equal("VerificationFailed", result.Error);
	}

	[Fact]
	public void MachineHashIsThePrimaryAdapterAndStable()
	{
		string hash = licencing.GetPreferredMachineHash();

		Assert.False(string.IsNullOrEmpty(hash));
		Assert.Equal(hash, new Licencing(Array.Empty<byte>()).GetPreferredMachineHash());
		if (File.Exists("/sbin/ip"))
			Assert.Matches("[0-9A-F]{12}$", Encoding.UTF8.GetString(Convert.FromBase64String(hash)));
	}
}
