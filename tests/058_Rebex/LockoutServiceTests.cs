using System;
using System.IO;
using LiteDB;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part058;

/// <summary>
/// The lockout rules that the server's logon, the user verbs and the web admin rest on: LockoutService over the users'
/// database, as the server's container joins them.
/// </summary>
public class LockoutServiceTests
{
	private static LockoutService Create(LiteDatabase db, int threshold)
	{
		var store = new LiteDbLockoutStore(db);
		return new LockoutService(store, store, new LockoutConfig(threshold, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10)));
	}

	[Fact]
	public void FailedLogonsLockAtTheThresholdAndALogonBeforeItStartsTheCountAgain()
	{
		using var db = new LiteDatabase(new MemoryStream());
		var lockouts = Create(db, 3);

		lockouts.RegisterFailedLogin("alice");
		lockouts.RegisterFailedLogin("alice");
		lockouts.RegisterSuccessfulLogin("alice");
		lockouts.RegisterFailedLogin("alice");
		lockouts.RegisterFailedLogin("alice");
		Assert.False(lockouts.IsLockedOut("alice"));

		lockouts.RegisterFailedLogin("alice");
		Assert.True(lockouts.IsLockedOut("alice"));
		Assert.False(lockouts.IsLockedOut("bob"));
		var state = lockouts.GetLockoutState("alice");
		Assert.Equal(3, state.FailedLogins);
		Assert.InRange(state.LockedUntil.Value, DateTime.UtcNow.AddMinutes(9), DateTime.UtcNow.AddMinutes(10));

		lockouts.UnlockUser("alice");
		Assert.False(lockouts.IsLockedOut("alice"));
		Assert.Equal(0, lockouts.GetFailedLogins("alice"));
	}

	[Fact]
	public void AnAdministratorsLockHoldsUntilItsEndOrForEverAndUnlockLiftsIt()
	{
		using var db = new LiteDatabase(new MemoryStream());
		var lockouts = Create(db, 3);

		lockouts.SetLockoutEnd("alice", DateTime.UtcNow.AddMinutes(-1));
		Assert.False(lockouts.IsLockedOut("alice"));

		lockouts.SetLockoutEnd("alice", null);
		Assert.True(lockouts.IsLockedOut("alice"));
		Assert.Null(lockouts.GetLockoutState("alice").LockedUntil);

		lockouts.UnlockUser("alice");
		Assert.False(lockouts.IsLockedOut("alice"));
	}
}
