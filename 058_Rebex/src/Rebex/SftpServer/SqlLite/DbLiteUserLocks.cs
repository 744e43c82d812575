/*
 * Keeps lock records keyed by user name in the UserLocks collection. Reads go through the
 * case-insensitive key query, and SetLockByUsername does a read-modify-write under a lock taken
 * from the factory. LockMapper converts between UserLock objects and BSON, storing lock-until
 * times in UTC and returning them in local time.
 */
namespace Rebex.SftpServer.SqlLite;

using System;
using LiteDB;
using Rebex.SftpServer.Extensions;
using Rebex.SftpServer.Users;

/// <summary>
/// Default user lock storage
/// </summary>
public partial class DbLiteUserLocks : DbLiteCollectionBase, IUserLocks
{
	internal const string CollectionName = "UserLocks";

	/// <inheritdoc />
	public UserLock GetLockByUsername(string username)
	{
    var doc = this.collection.FindOne(CreateKeyQuery(username));
		if (doc != null)
		{
			return LockMapper.CreateFromBson(doc);
		}

		return null;
	}

	/// <inheritdoc />
	public UserLock SetLockByUsername(string username, Func<UserLock, UserLock> setter)
	{
		var getLockControl = this.lockFactory;
    using (getLockControl())
    {
      var oldItem = GetLockByUsername(username);
      // The setter receives null when no record exists; returning null throws, and returning the
      // same instance skips the write.
      var newItem = setter(oldItem);
      if (newItem == null)
      {
        throw new InvalidOperationException();
      }

      if (!ReferenceEquals(newItem, oldItem))
      {
        var doc = LockMapper.CreateBson(newItem);
        var existing = this.collection.FindOne(CreateKeyQuery(username));
        if (existing != null)
        {
          // Reusing the stored _id makes Upsert replace the existing record instead of inserting a
          // second one for the same user name.
          doc["_id"] = existing["_id"];
        }

        this.collection.Upsert(doc);
      }

      return newItem;
    }
  }

	/// <inheritdoc />
	public void RemoveByUsername(string username)
	{
    var doc = this.collection.FindOne(CreateKeyQuery(username));
    if (doc != null)
    {
      this.collection.Delete(doc["_id"]);
    }
	}

	private static class LockMapper
	{
		public static BsonDocument CreateBson(UserLock userLock)
		{
			var lockUntil = userLock.LockUntilUtc?.ToUniversalTime(); // we store lock until as UTC
			var doc = new BsonDocument
			{
				["Username"] = userLock.Username,
				["LockUntil"] = lockUntil.HasValue ? new BsonValue(lockUntil.Value) : null,
			};
			return doc;
		}

		public static UserLock CreateFromBson(BsonDocument doc)
		{
			var userLock =
				new UserLock(doc["Username"].AsString)
				{
					LockUntilUtc = doc["LockUntil"].AsDateTimeNullable()?.ToLocalTime(),
				};
			return userLock;
		}
	}
}
