/*
 * Stores per-user lock entries in the UserLocks collection keyed by user name, with the same
 * case-insensitive lookup, locked read-update-write and reference-equality write skipping as the
 * login history store. Unlock times are converted to UTC when written and back to local time when
 * read.
 */
using System;
using LiteDB;
using Rebex.SftpServer.Users;

#nullable enable

namespace Rebex.SftpServer.Core.Users
{
	/// <summary>
	/// Stores info about locked users.
	/// </summary>
	public partial class StorageUserLocks : StorageCollection, IUserLocks
	{
		internal const string CollectionName = "UserLocks";

		public UserLock? GetLock(string username)
		{
			var document = _collection.FindOne(UsernameQuery(username));
			// Unlike login history, a user with no stored entry gets null, so the updater in
			// UpdateLock must build the first lock itself.
			if (document is not null)
				return BsonMapper.MapLock(document);

			return null;
		}

		public UserLock UpdateLock(string username, Func<UserLock?, UserLock> updater)
		{
			using (_lockMethod())
			{
				var oldObject = GetLock(username);
				var newObject = updater(oldObject);
				// A null result from the updater throws InvalidOperationException.
				if (newObject is null)
					throw new InvalidOperationException();

				if (!ReferenceEquals(newObject, oldObject))
				{
					var document = BsonMapper.MapLock(newObject);
					_collection.Upsert(document);
				}

				return newObject;
			}
		}

		public void Remove(string username)
		{
			_collection.Delete(new BsonValue(username));
		}

		private static class BsonMapper
		{
			public static BsonDocument MapLock(UserLock userLock)
				=> new BsonDocument
				{
					["_id"] = userLock.Username,
					["userName"] = userLock.Username,
					["unlockUtc"] = userLock.UnlockUtcInternal.HasValue
						? (BsonValue)userLock.UnlockUtcInternal.Value.ToUniversalTime()
						: null,
				};

			public static UserLock MapLock(BsonDocument document)
				=> new UserLock((string)document["userName"])
				{
					UnlockUtcInternal = document["unlockUtc"].ToNullableDateTimeValue()?.ToLocalTime(),
				};
		}
	}
}
