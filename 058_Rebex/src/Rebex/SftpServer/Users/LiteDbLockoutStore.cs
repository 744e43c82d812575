// Written from their callers (LockoutService, which the server's logon, the user verbs and the web admin use): the
// lockout service's contract, the account data it reads the administrator's locks from, its lockout state, and the
// store of both, which no file declares in the shape LockoutService calls. The locks and the logon histories are kept
// in the users' database beside the users (collections "UserLockout" and "UserLoginHistory").
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.YamlConfig;
using FlatUserData = iwrdf.UserLockout;
using LockoutPolicy = Rebex.SftpServer.Config.RuntimeConfig.LockoutConfig;

namespace Rebex.SftpServer
{
	public interface ILockoutService
	{
		void SetLockoutEnd(string username, DateTime? blockedUntil);

		void UnlockUser(string username);

		void ResetFailedLoginHistory(string username);

		int GetFailedLogins(string username);

		bool IsLockedOut(string username);

		void RegisterSuccessfulLogin(string username);

		void RegisterFailedLogin(string username);

		BruteForceInfo GetLockoutState(string username);
	}

	/// <summary>
	/// The administrator's lock of each user: null when the user has none.
	/// </summary>
	public interface ISecurityInfoProvider
	{
		FlatUserData GetUserData(string username);

		void UpdateUserData(string username, Func<FlatUserData, FlatUserData> update);

		void ResetBlock(string username);
	}

	/// <summary>
	/// A locked-out user's state: until when (UTC; null: until unlocked) and the failed logons counted.
	/// </summary>
	public class BruteForceInfo
	{
		public BruteForceInfo(FlatUserData userData, UserLoginHistory history, LockoutPolicy policy)
		{
			// The administrator's lock wins over the one that failed logons set.
			LockedUntil = userData != null && userData.IsActive()
				? userData.LockedUntil?.ToUniversalTime()
				: history?.GetLockoutEndTimeIfLocked(policy);
			FailedLogins = history?.FailedLoginCount ?? 0;
		}

		public DateTime? LockedUntil { get; }

		public int FailedLogins { get; }
	}
}

namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// The users' locks and logon histories in the users' LiteDB database.
	/// </summary>
	public class LiteDbLockoutStore : ISecurityInfoProvider, IUserDatabase
	{
		private readonly ILiteCollection<BsonDocument> _locks;
		private readonly ILiteCollection<BsonDocument> _histories;

		public LiteDbLockoutStore(ILiteDatabase database)
		{
			if (database == null)
				throw new ArgumentNullException(nameof(database));
			_locks = database.GetCollection("UserLockout");
			_histories = database.GetCollection("UserLoginHistory");
		}

		public FlatUserData GetUserData(string username)
		{
			var document = _locks.FindById(username);
			if (document == null)
				return null;
			// UserLockout.IsActive compares with the local time.
			return new FlatUserData(username) { LockedUntil = document["lockedUntil"].IsNull ? null : document["lockedUntil"].AsDateTime.ToLocalTime() };
		}

		public void UpdateUserData(string username, Func<FlatUserData, FlatUserData> update)
		{
			lock (_locks)
			{
				var data = update(GetUserData(username));
				_locks.Upsert(new BsonDocument { ["_id"] = username, ["lockedUntil"] = data.LockedUntil.HasValue ? new BsonValue(data.LockedUntil.Value) : BsonValue.Null });
			}
		}

		public void ResetBlock(string username) => _locks.Delete(username);

		/// <summary>
		/// A user who has not logged on has an empty history.
		/// </summary>
		public UserLoginHistory GetLastLoginHistoryForUser(string username)
		{
			var document = _histories.FindById(username);
			return document == null ? new UserLoginHistory(username) : new UserLoginHistory(username)
			{
				FailedLoginCount = document["failedLoginCount"].AsInt32,
				LastFailedLoginUtcInternal = Utc(document["lastFailedLogin"]),
				LastSuccessfulLoginUtcInternal = Utc(document["lastSuccessfulLogin"]),
			};
		}

		public UserLoginHistory TryUpdateBlockStatusForUser(string username, Func<UserLoginHistory, UserLoginHistory> execute)
		{
			lock (_histories)
			{
				var current = GetLastLoginHistoryForUser(username);
				var updated = execute(current);
				// An update that hands back the same history has nothing to write.
				if (!ReferenceEquals(updated, current))
				{
					_histories.Upsert(new BsonDocument
					{
						["_id"] = username,
						["failedLoginCount"] = updated.FailedLoginCount,
						["lastFailedLogin"] = updated.LastFailedLoginUtcInternal.HasValue ? new BsonValue(updated.LastFailedLoginUtcInternal.Value) : BsonValue.Null,
						["lastSuccessfulLogin"] = updated.LastSuccessfulLoginUtcInternal.HasValue ? new BsonValue(updated.LastSuccessfulLoginUtcInternal.Value) : BsonValue.Null,
					});
				}
				return updated;
			}
		}

		public IReadOnlyCollection<UserLoginHistory> GetUserActivity() =>
			_histories.FindAll().Select(document => GetLastLoginHistoryForUser(document["_id"].AsString)).ToList();

		private static DateTime? Utc(BsonValue value) => value.IsNull ? null : value.AsDateTime.ToUniversalTime();
	}
}
