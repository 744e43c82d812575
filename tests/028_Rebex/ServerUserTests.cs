using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part028;

public class ServerUserTests
{
	[Fact]
	public void OnlyTheUsersOwnPasswordIsAccepted()
	{
		var user = new ServerUser("alice", "secret");

		Assert.True(user.CheckPassword("secret"));
		Assert.False(user.CheckPassword("Secret"));
		Assert.False(user.CheckPassword(null));
		Assert.False(new ServerUser("bob", null).CheckPassword(""));

		user.SetPassword("other");
		Assert.False(user.CheckPassword("secret"));
		Assert.True(user.CheckPassword("other"));
	}
}
