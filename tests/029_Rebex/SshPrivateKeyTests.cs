using System;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Text;
using Rebex.Net;
using Rebex.Security.Cryptography.Pkcs;
using Xunit;

namespace Tests.Part029;

public class SshPrivateKeyTests
{
	[Fact]
	public void GeneratedKeySavedAsEncryptedPkcs8LoadsBackWithItsPassword()
	{
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
		var saved = new MemoryStream();
		key.Save(saved, "secret", PrivateKeyFormat.Base64Pkcs8);

		var loaded = new PrivateKeyInfo();
		loaded.Load(new MemoryStream(saved.ToArray()), "secret");

		Assert.Equal(key.GetRSAParameters().Modulus, loaded.GetRSAParameters().Modulus);
		Assert.Equal(key.GetRSAParameters().D, loaded.GetRSAParameters().D);
	}

	// OpenSSH's ssh-keygen reads each saved file back and prints the public key it finds in it
	[Theory]
	[InlineData(PrivateKeyFormat.NewOpenSsh, null)]
	[InlineData(PrivateKeyFormat.OpenSsh, "secret")]
	public void GeneratedKeySavedInOpenSshFormatsIsReadByOpenSsh(PrivateKeyFormat format, string password)
	{
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
		string publicKey = SaveAndReadPublicKeyWithOpenSsh(key, format, password);

		byte[] modulus = SshPublicKey.ParseAuthorizedKey(publicKey).GetRSAParameters().Modulus;
		Assert.Equal(new BigInteger(key.GetRSAParameters().Modulus, true, true), new BigInteger(modulus, true, true));
	}

	[Theory]
	[InlineData(PrivateKeyFormat.NewOpenSsh)]
	[InlineData(PrivateKeyFormat.OpenSsh)]
	public void GeneratedEcdsaKeySavedIsReadByOpenSsh(PrivateKeyFormat format)
	{
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ECDsaNistP384);
		string publicKey = SaveAndReadPublicKeyWithOpenSsh(key, format, null);

		Assert.StartsWith("ecdsa-sha2-nistp384 ", publicKey);
		Assert.Equal(key.Fingerprint.ToString(), SshPublicKey.ParseAuthorizedKey(publicKey).Fingerprint.ToString());
	}

	[Fact]
	public void GeneratedKeySavedInNewOpenSshFormatLoadsBackAndSignsTheSame()
	{
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
		var saved = new MemoryStream();
		key.Save(saved, null, PrivateKeyFormat.NewOpenSsh);

		var loaded = new SshPrivateKey(new MemoryStream(saved.ToArray()));

		byte[] data = Encoding.ASCII.GetBytes("exchange hash");
		Assert.Equal(key.BD(data, "rsa-sha2-256", false), loaded.BD(data, "rsa-sha2-256", false));
	}

	// files that ssh-keygen writes with a passphrase: OpenSSH's own format (bcrypt, aes256-ctr)
	// and the traditional PEM (DEK-Info, AES-128-CBC); a wrong passphrase is refused
	[Theory]
	[InlineData("ecdsa", "RFC4716")]
	[InlineData("rsa", "PEM")]
	public void KeyWrittenByOpenSshLoadsWithItsPassphrase(string type, string format)
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		try
		{
			RunSshKeygen("-q", "-t", type, "-m", format, "-N", "secret", "-f", path);

			var key = new SshPrivateKey(path, "secret");

			var publicKey = SshPublicKey.ParseAuthorizedKey(File.ReadAllText(path + ".pub").Trim());
			Assert.Equal(publicKey.Fingerprint.ToString(), key.Fingerprint.ToString());
			Assert.ThrowsAny<Exception>(() => new SshPrivateKey(path, "wrong"));
		}
		finally
		{
			File.Delete(path);
			File.Delete(path + ".pub");
		}
	}

	// Ed25519 both ways: a generated key saved in OpenSSH's own format is read by ssh-keygen; a key
	// that ssh-keygen makes loads, and its signature is checked by the public key from its .pub file
	[Fact]
	public void Ed25519KeysGoBothWaysWithOpenSsh()
	{
		var generated = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
		string generatedPublic = SaveAndReadPublicKeyWithOpenSsh(generated, PrivateKeyFormat.NewOpenSsh, null);
		Assert.StartsWith("ssh-ed25519 ", generatedPublic);
		Assert.Equal(generated.Fingerprint.ToString(), SshPublicKey.ParseAuthorizedKey(generatedPublic).Fingerprint.ToString());

		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		try
		{
			RunSshKeygen("-q", "-t", "ed25519", "-N", "", "-f", path);

			var key = new SshPrivateKey(path);
			var publicKey = SshPublicKey.ParseAuthorizedKey(File.ReadAllText(path + ".pub").Trim());
			Assert.Equal(publicKey.Fingerprint.ToString(), key.Fingerprint.ToString());

			byte[] data = Encoding.ASCII.GetBytes("exchange hash");
			byte[] signature = key.BD(data, "ssh-ed25519", false);
			Assert.True(publicKey.VerifySignature(data, signature, "ssh-ed25519"));
			Assert.False(publicKey.VerifySignature(Encoding.ASCII.GetBytes("exchange hasH"), signature, "ssh-ed25519"));
		}
		finally
		{
			File.Delete(path);
			File.Delete(path + ".pub");
		}
	}

	private static string SaveAndReadPublicKeyWithOpenSsh(SshPrivateKey key, PrivateKeyFormat format, string password)
	{
		string path = Path.GetTempFileName();
		try
		{
			key.Save(path, password, format);
			File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
			return RunSshKeygen("-y", "-P", password ?? "", "-f", path).Trim();
		}
		finally
		{
			File.Delete(path);
		}
	}

	private static string RunSshKeygen(params string[] arguments)
	{
		var start = new ProcessStartInfo("ssh-keygen") { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		var keygen = Process.Start(start);
		string output = keygen.StandardOutput.ReadToEnd();
		keygen.WaitForExit();
		Assert.Equal(0, keygen.ExitCode);
		return output;
	}
}
