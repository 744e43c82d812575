using System;
using System.IO;
using LiteDB;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Xunit;
using User = Rebex.SftpServer.Users.User;

namespace Tests.Part058;

public class LiteDbUserStoreTests : IDisposable
{
	private readonly string _folder = Path.Combine(Path.GetTempPath(), "058-users-" + Guid.NewGuid().ToString("N"));

	public LiteDbUserStoreTests() => Directory.CreateDirectory(_folder);

	public void Dispose() => Directory.Delete(_folder, true);

	private string DatabaseFile => Path.Combine(_folder, "users.ldb");

	// As the server's container joins them: the user manager over the LiteDB user store.
	private static UserMan CreateUsers(LiteDatabase db, UsersConfig config) =>
		new UserMan(() => new UserValidator(null, false), config, new LiteDbUserStore(db));

	[Fact]
	public void UserWithPasswordIsStoredInTheDatabaseFileAndReadBack()
	{
		using (var db = new LiteDatabase(DatabaseFile))
		{
			var users = CreateUsers(db, new UsersConfig());
			var user = new User("alice") { PublicKeyAuth = AuthenticationMode.Disabled };
			users.SetUserPassword(user, "s3cret");
			users.Add(user);
			Assert.Throws<FluentValidation.ValidationException>(() => users.Add(new User("Alice") { PublicKeyAuth = AuthenticationMode.Disabled }));
		}

		using (var db = new LiteDatabase(DatabaseFile))
		{
			var users = CreateUsers(db, new UsersConfig());
			Assert.True(users.GetUser("ALICE", out var loaded));
			Assert.Equal("alice", loaded.Username);
			Assert.Equal(HashingAlgorithmId.SHA512, loaded.HashAlgorithm);
			Assert.True(users.ValidatePassword(loaded, "s3cret"));
			Assert.False(users.ValidatePassword(loaded, "other"));
		}
	}

	[Fact]
	public void PasswordHashedWithAnOlderAlgorithmIsRehashedWithTheConfiguredOneOnSignIn()
	{
		using var db = new LiteDatabase(DatabaseFile);
		var store = new LiteDbUserStore(db);
		var user = new User("bob") { PublicKeyAuth = AuthenticationMode.Disabled };
		UserMan.SetPasswordHash(user, "pw", HashingAlgorithmId.SHA256, 8);
		store.Add(user);

		var users = CreateUsers(db, new UsersConfig { PasswordHashAlgorithm = HashingAlgorithmId.SHA384, PasswordSaltSize = 16 });
		Assert.True(users.ValidatePassword(store["bob"], "pw"));

		var upgraded = store["bob"];
		Assert.Equal(HashingAlgorithmId.SHA384, upgraded.HashAlgorithm);
		Assert.Equal(16, upgraded.Salt.Length);
		Assert.True(User.ValidatePassword(upgraded, "pw"));
	}
}
