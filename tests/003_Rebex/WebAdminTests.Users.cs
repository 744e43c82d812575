using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using DorviFen;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part003;

/// <summary>
/// The users' pages: the server's users, as the server's `user` verbs see them.
/// </summary>
[Collection("WebAdmin")]
public class WebAdminUsersTests
{
	private static object UserModel(string name, string password, string root, params string[] roles) => new
	{
		username = name,
		passwordAuth = 1,
		password,
		passwordSet = password != null,
		publicKeyAuth = 0,
		publicKeys = Array.Empty<object>(),
		paths = new[] { new { virtualPath = "/", physicalPath = root, fileAccess = -1 } },
		roles,
		shell = new { },
	};

	// The users that the server's `user list` lists (UserStoreCommand.ListUsers: UserMan.GetUsers of the server's container).
	private static string[] ServerUserList()
	{
		using var container = ContainerSetup.CreateContainer(new settings());
		return container.Resolve<UserMan>().GetUsers().Select(u => u.Username).ToArray();
	}

	[Fact]
	public void UsersAddedEditedAndRemovedAreTheServersUsers()
	{
		using var client = WebAdminTests.SignedIn();
		string name = "a" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;

		client.Json(client.Post("Api/AddUser", UserModel(name, "first", root)));
		Assert.Contains(name, ServerUserList());
		var listed = client.Json(client.Get("Api/GetUsers"))["users"].AsArray().Single(u => (string)u["username"] == name);
		Assert.Equal(root, (string)listed["rootPath"]);
		Assert.False((bool)listed["isAdmin"]);

		// Edited: the role makes the user an administrator, who signs in with the new password.
		client.Json(client.Post("Api/EditUser", UserModel(name, "second", root, "webadmin")));
		var user = client.Json(client.Get("Api/GetUser?username=" + name));
		Assert.Equal("webadmin", (string)user["roles"][0]);
		using (var other = new WebAdminTests.AdminClient())
		{
			Assert.Equal(HttpStatusCode.BadRequest, other.SignIn(name, "first").StatusCode);
			Assert.Equal(HttpStatusCode.OK, other.SignIn(name, "second").StatusCode);
		}

		Assert.True(client.Send(HttpMethod.Delete, "Api/RemoveUser?username=" + name).IsSuccessStatusCode);
		Assert.DoesNotContain(name, ServerUserList());
	}

	[Fact]
	public void AddingAUserThatExistsIsRefused()
	{
		using var client = WebAdminTests.SignedIn();
		string name = WebAdminTests.AddServerUser("secret", administrator: false);

		var response = client.Post("Api/AddUser", UserModel(name, "other", Directory.CreateTempSubdirectory().FullName));

		Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
		Assert.Contains("already exists", response.Content.ReadAsStringAsync().Result);
	}

	[Fact]
	public void EditingAUserThatDoesNotExistIsRefused()
	{
		using var client = WebAdminTests.SignedIn();

		var response = client.Post("Api/EditUser", UserModel("n" + Guid.NewGuid().ToString("N").Substring(0, 12), null, "/tmp"));

		Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
		Assert.Contains("does not exist", response.Content.ReadAsStringAsync().Result);
	}

	[Fact]
	public void LockedOutAdministratorCannotSignInUntilUnlocked()
	{
		using var client = WebAdminTests.SignedIn();
		string name = WebAdminTests.AddServerUser("secret", administrator: true);

		client.Json(client.Post("Api/HandleLockout", new { username = name, isLocked = true }));
		Assert.True((bool)client.Json(client.Get("Api/GetUserLockout?username=" + name))["isLocked"]);
		// The lock is the server's own, kept in the users' database.
		using (var container = ContainerSetup.CreateContainer(new settings()))
			Assert.True(container.Resolve<ILockoutService>().IsLockedOut(name));
		using (var other = new WebAdminTests.AdminClient())
		{
			var locked = other.SignIn(name, "secret");
			Assert.Equal(HttpStatusCode.BadRequest, locked.StatusCode);
			Assert.Contains("Account is locked", locked.Content.ReadAsStringAsync().Result);
		}

		Assert.True(client.Post("Api/UnlockUser", name).IsSuccessStatusCode);
		Assert.False((bool)client.Json(client.Get("Api/GetUserLockout?username=" + name))["isLocked"]);
		using (var other = new WebAdminTests.AdminClient())
			Assert.Equal(HttpStatusCode.OK, other.SignIn(name, "secret").StatusCode);
	}

	[Fact]
	public void WrongPasswordsLockTheAccountAsTheServersPolicySays()
	{
		using var client = WebAdminTests.SignedIn();
		string name = WebAdminTests.AddServerUser("secret", administrator: true);

		// The policy of the server's configuration: its default threshold, 10 failed logons.
		using (var other = new WebAdminTests.AdminClient())
		{
			for (int i = 0; i < 10; i++)
				Assert.Equal(HttpStatusCode.BadRequest, other.SignIn(name, "wrong").StatusCode);
			Assert.Contains("Account is locked", other.SignIn(name, "secret").Content.ReadAsStringAsync().Result);
		}
		Assert.True((bool)client.Json(client.Get("Api/GetUserLockout?username=" + name))["isLocked"]);

		Assert.True(client.Post("Api/UnlockUser", name).IsSuccessStatusCode);
		using (var other = new WebAdminTests.AdminClient())
			Assert.Equal(HttpStatusCode.OK, other.SignIn(name, "secret").StatusCode);
	}

	[Fact]
	public void LockoutExpirationWithoutALockIsRefused()
	{
		using var client = WebAdminTests.SignedIn();

		var response = client.Post("Api/HandleLockout", new { username = "x", isLocked = false, untilString = "2099-01-01 00:00:00Z" });

		Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
		Assert.Contains("must be locked", response.Content.ReadAsStringAsync().Result);
	}

	[Fact]
	public void ValidateUserPathTellsWhetherTheFolderExists()
	{
		using var client = WebAdminTests.SignedIn();
		string root = Directory.CreateTempSubdirectory().FullName;

		var existing = client.Json(client.Post("Api/ValidateUserPath", new { path = root }));
		Assert.True((bool)existing["exists"]);
		Assert.NotEqual(0, (int)existing["accessRights"] & 1);
		Assert.False((bool)client.Json(client.Post("Api/ValidateUserPath", new { path = Path.Combine(root, "missing") }))["exists"]);
	}
}
