using System;
using System.IO;
using System.Text;
using LiteDB;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Xunit;
using User = Rebex.SftpServer.Users.User;

namespace Tests.Part058;

public class UserKeysTests
{
	// An RSA key made for this test with ssh-keygen; its SHA-256 fingerprint as ssh-keygen -l shows it.
	private const string KeyLine = "ssh-rsa AAAAB3NzaC1yc2EAAAADAQABAAAAgQCgQqvZ2gH44da3seDxj0ANSF2Qua2dTJ6RcZVGs5Vd1lC1eXB+96wzPQlusS/CFgz4h1hOuJLbbL98QGdVFQwPh49g6fDKFF6+sntbn/GIJf1WSE9HQYPO5ZYU5f06nXJbNPmdlhUskbo/XN4PE4yCC1XJlVus+5DIDUkF2s2muQ== bob@test";
	private const string Sha256Fingerprint = "ysLF1R6Ib6v6TH0dmwVA+gUm2CjUzvXt3qBwXw5UeS4";

	[Fact]
	public void KeyFromAnAuthorizedKeysLineIsStoredWithTheUserAndReadBack()
	{
		var key = Assert.Single(PublicKeySection.Load(Encoding.ASCII.GetBytes(KeyLine)));
		Assert.Equal("ssh-rsa", key.Algorithm);
		Assert.Equal(1024, key.Size);
		Assert.Equal(Sha256Fingerprint, Convert.ToBase64String(key.Fingerprint).TrimEnd('='));

		var folder = Path.Combine(Path.GetTempPath(), "058-keys-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		var file = Path.Combine(folder, "users.ldb");
		try
		{
			using (var db = new LiteDatabase(file))
				new LiteDbUserStore(db).Add(new User("bob") { Keys = new[] { key }, PasswordAuth = AuthenticationMode.Disabled });

			using (var db = new LiteDatabase(file))
			{
				var loaded = new LiteDbUserStore(db)["bob"];
				Assert.True(loaded.PublicKeyAuthActive);
				var stored = Assert.Single(loaded.Keys);
				Assert.Equal(key.FingerprintString, stored.FingerprintString);
				Assert.Equal(1024, stored.PublicKey.KeySize);
			}
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}
}
