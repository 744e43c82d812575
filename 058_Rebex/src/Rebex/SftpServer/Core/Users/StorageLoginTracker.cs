/*
 * Keeps per-user login history as documents in the UserLoginHistory collection, with both _id and
 * userName set to the user name. Reads match the name case-insensitively and return an empty
 * history when nothing is stored. Updates run a caller-supplied function under the lock from
 * _lockMethod and write back only when it returns a different object.
 */
using LiteDB;
using Rebex.SftpServer.Users;
using System;

#nullable enable

namespace Rebex.SftpServer.Core.Users
{
	/// <summary>
	/// Tracking logins using storage
	/// </summary>
	public partial class StorageLoginTracker : StorageCollection, ILoginTracker
	{
		internal const string CollectionName = "UserLoginHistory";

		public void Remove(string username)
		{
			// Deletes the document whose _id is the given name.
			_collection.Delete(new BsonValue(username));
		}

		public UserLoginHistory GetUserHistory(string username)
		{
			var document = _collection.FindOne(UsernameQuery(username));
			if (document != null)
				return BsonMapper.MapUserLoginHistory(document);

			// With no stored document a fresh history for the name is returned; it is not saved
			// until UpdateUserHistory writes a changed one.
			return new UserLoginHistory(username);
		}

		public UserLoginHistory UpdateUserHistory(
			string username,
			Func<UserLoginHistory, UserLoginHistory> updateMethod)
		{
			// The lock is held across read, update and write, so the whole read-modify-write runs
			// as one step under it.
			using (_lockMethod())
			{
				var oldS = GetUserHistory(username);
				var newS = updateMethod(oldS);
				if (newS is null)
					throw new InvalidOperationException();

				// Returning the same instance means no change and skips the write; any other
				// instance is upserted by its _id.
				if (!ReferenceEquals(newS, oldS))
				{
					var document = BsonMapper.MapUserLoginHistory(newS);
					_collection.Upsert(document);
				}

				return newS;
			}
		}

		private static class BsonMapper
		{
			public static BsonDocument MapUserLoginHistory(UserLoginHistory history)
			{
				return new BsonDocument
				{
					["_id"] = history.Username,
					["userName"] = history.Username,
					["failedLoginCount"] = history.FailedLoginCount,
					["lastFailedLogin"] = history.LastFailedLoginUtcInternal.HasValue
						? (BsonValue)history.LastFailedLoginUtcInternal.Value
						: null,
					["lastSuccessfulLogin"] = history.LastSuccessfulLoginUtcInternal.HasValue
						? (BsonValue)history.LastSuccessfulLoginUtcInternal.Value
						: null
				};
			}

			public static UserLoginHistory MapUserLoginHistory(BsonDocument document)
			{
				return new UserLoginHistory(document["userName"].AsString)
				{
					FailedLoginCount = document["failedLoginCount"].AsInt32,
					LastFailedLoginUtcInternal = document["lastFailedLogin"].ToNullableDateTimeValue(),
					LastSuccessfulLoginUtcInternal = document["lastSuccessfulLogin"].ToNullableDateTimeValue()
				};
			}
		}
	}
}
