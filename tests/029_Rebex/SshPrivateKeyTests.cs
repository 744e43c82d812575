using System.Diagnostics;
using System.IO;
using System.Numerics;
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
		string path = Path.GetTempFileName();
		try
		{
			key.Save(path, password, format);
			File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);

			var start = new ProcessStartInfo("ssh-keygen") { RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (string argument in new[] { "-y", "-P", password ?? "", "-f", path })
				start.ArgumentList.Add(argument);
			var keygen = Process.Start(start);
			string publicKey = keygen.StandardOutput.ReadToEnd();
			keygen.WaitForExit();

			Assert.Equal(0, keygen.ExitCode);
			byte[] modulus = SshPublicKey.ParseAuthorizedKey(publicKey.Trim()).GetRSAParameters().Modulus;
			Assert.Equal(new BigInteger(key.GetRSAParameters().Modulus, true, true), new BigInteger(modulus, true, true));
		}
		finally
		{
			File.Delete(path);
		}
	}
}
