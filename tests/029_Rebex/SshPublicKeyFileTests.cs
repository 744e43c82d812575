using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Rebex.Net;
using Xunit;

namespace Tests.Part029;

public class SshPublicKeyFileTests
{
	// the files that ssh-keygen -e writes (SSH2 armor of RFC 4716, PEM public key info) load as the
	// key of the .pub file; the key saved as public key info is the DER in ssh-keygen's PEM; saved in
	// the SSH2 format, its quoted comment escaped, it is read back by ssh-keygen -i and by
	// SshPublicKey with its comment
	[Theory]
	[InlineData("ecdsa")]
	[InlineData("rsa")]
	public void PublicKeyFilesGoBothWaysWithOpenSsh(string type)
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		try
		{
			RunSshKeygen("-q", "-t", type, "-N", "", "-f", path);
			string line = File.ReadAllText(path + ".pub").Trim();
			byte[] blob = Convert.FromBase64String(line.Split(' ')[1]);

			foreach (string format in new[] { "RFC4716", "PKCS8" })
			{
				var exported = RunSshKeygen("-e", "-m", format, "-f", path + ".pub");
				var loaded = new SshPublicKey(new MemoryStream(Encoding.ASCII.GetBytes(exported)));
				Assert.Equal(blob, loaded.GetBytes());
			}

			var key = SshPublicKey.ParseAuthorizedKey(line);
			var info = new MemoryStream();
			key.Save(info, mqnbr.sgjbp.vhyaa);
			Assert.Equal(PemBody(RunSshKeygen("-e", "-m", "PKCS8", "-f", path + ".pub")), info.ToArray());

			key.Comment = "bob \"b\" {0}";
			key.SaveToFile(path + ".ssh2");
			Assert.Equal(line.Split(' ')[1], RunSshKeygen("-i", "-m", "RFC4716", "-f", path + ".ssh2").Split(' ')[1].Trim());
			Assert.Equal("bob \"b\" {0}", new SshPublicKey(path + ".ssh2").Comment);
		}
		finally
		{
			foreach (string suffix in new[] { "", ".pub", ".ssh2" })
				File.Delete(path + suffix);
		}
	}

	private static byte[] PemBody(string pem) =>
		Convert.FromBase64String(string.Concat(Array.FindAll(pem.Split('\n'), l => l.Length > 0 && !l.StartsWith("-----"))));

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
