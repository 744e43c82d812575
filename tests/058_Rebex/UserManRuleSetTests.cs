using System.IO;
using System.Text.RegularExpressions;
using FluentValidation;
using LiteDB;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Xunit;
using User = Rebex.SftpServer.Users.User;

namespace Tests.Part058;

public class UserManRuleSetTests
{
	[Fact]
	public void AddingAUserRunsTheNameRulesAndTheKeyRule()
	{
		using var db = new LiteDatabase(new MemoryStream());
		var users = new UserMan(() => new UserValidator(new Regex("^[a-z]+$"), false), new UsersConfig(), new LiteDbUserStore(db));

		User NewUser(string name, AuthenticationMode keys)
		{
			var user = new User(name) { PublicKeyAuth = keys };
			users.SetUserPassword(user, "s3cret");
			return user;
		}

		Assert.Throws<ValidationException>(() => users.Add(NewUser("Bad-Name", AuthenticationMode.Disabled)));
		Assert.Throws<ValidationException>(() => users.Add(NewUser("nokeys", AuthenticationMode.Enabled)));
		users.Add(NewUser("alice", AuthenticationMode.Disabled));
		Assert.True(users.Exists("alice"));
		Assert.False(users.Exists("nokeys"));
	}
}
