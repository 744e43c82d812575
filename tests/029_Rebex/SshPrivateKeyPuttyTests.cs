using System;
using System.Diagnostics;
using System.IO;
using Rebex.Net;
using Rebex.Security.Cryptography.Pkcs;
using Xunit;

namespace Tests.Part029;

public class SshPrivateKeyPuttyTests
{
	// a generated key saved in PuTTY's formats (PPK 2 with a passphrase, PPK 3 plain) is read by
	// puttygen, which prints the same public key
	[Theory]
	[InlineData(PrivateKeyFormat.Putty, "secret")]
	[InlineData(PrivateKeyFormat.PPK3, "")]
	public void GeneratedKeySavedInPuttyFormatsIsReadByPuttygen(PrivateKeyFormat format, string passphrase)
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		try
		{
			var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
			key.Save(path, passphrase, format);
			File.WriteAllText(path + ".pass", passphrase + "\n");

			string publicKey = RunPuttygen(path, "--old-passphrase", path + ".pass", "-O", "public-openssh");
			Assert.Equal(key.Fingerprint.ToString(), SshPublicKey.ParseAuthorizedKey(publicKey.Trim()).Fingerprint.ToString());
		}
		finally
		{
			File.Delete(path);
			File.Delete(path + ".pass");
		}
	}

	private static string RunPuttygen(params string[] arguments)
	{
		var start = new ProcessStartInfo("puttygen") { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		var puttygen = Process.Start(start);
		string output = puttygen.StandardOutput.ReadToEnd();
		string error = puttygen.StandardError.ReadToEnd();
		puttygen.WaitForExit();
		Assert.True(puttygen.ExitCode == 0, error);
		return output;
	}
}
