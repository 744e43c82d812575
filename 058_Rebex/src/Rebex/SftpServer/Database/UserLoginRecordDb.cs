using System;
using LiteDB;

namespace Rebex.SftpServer.Database;

/// <summary>
/// Stores the last login time of users.
/// </summary>
/// <remarks>
/// Corresponds to a "table".
/// </remarks>
public partial class UserLoginRecordDb : ManagementDbBase<BsonDocument>, IUserLoginRecordDb
{
	/// <summary>
	/// Creates an instance with specified database as storage.
	/// </summary>
	/// <exception cref="LiteException"></exception>
	public static UserLoginRecordDb Create(LiteDatabase db)
	{
		var collection = new UserLoginRecordDb(db);

		using var w = collection._writeLock();

		collection.AddIndex();
		return collection;
	}

	/// <summary>
	/// Gets the record for user (or <see langword="null"/>).
	/// </summary>
	public UserLoginRecord? Get(string username)
	{
		var document = _collection.FindOne(IdQuery(username));
		// A missing record returns null here; GetOrCreate in the history store returns a default
		// instance instead.
		return document == null ? null : Serialization.FromBson(document);
	}

	/// <summary>
	/// Updates the record in a thread-safe manner.
	/// </summary>
	/// <remarks>
	/// <paramref name="callback"/> is called inside a locked context and receives <see langword="null"/> if no record exists yet.
	/// </remarks>
	public UserLoginRecord Update(string username, Func<UserLoginRecord?, UserLoginRecord> callback)
	{
		using (_writeLock())
		{
			var item = Get(username);

			var updated = callback(item);
			if (updated == null) throw new InvalidOperationException();

			// When the callback returns the object it was given, nothing is written, so in-place
			// changes are discarded.
			if (!ReferenceEquals(updated, item))
				_collection.Upsert(Serialization.ToBson(updated));

			return updated;
		}
	}

	/// <summary>
	/// Deletes username's record.
	/// </summary>
	public void Delete(string username)
	{
		// Matches the id exactly, so the caller must pass the stored spelling of the username.
		_collection.Delete(new BsonValue(username));
	}

	public static class Serialization
	{
		public static BsonDocument ToBson(UserLoginRecord record)
		{
			var document = new BsonDocument { [idField] = record.Username };
			// Times are stored as UTC and converted back to local time when read, so a value
			// written at 14:00 UTC+2 is stored as 12:00 and comes back as 14:00 on that machine.
			var lastLogin = Nullables.Map(record.LastLogin, time => time.ToUniversalTime());
			// A missing login time is stored as BSON null, not omitted, and FromBson reads it back
			// as null.
			document["LastLogin"] = lastLogin.HasValue ? new BsonValue(lastLogin.Value) : null;
			return document;
		}

		public static UserLoginRecord FromBson(BsonDocument document)
		{
			return new UserLoginRecord((string)document[idField])
			{
				LastLogin = Nullables.Map(BsonValues.AsNullableDateTime(document["LastLogin"]), time => time.ToLocalTime())
			};
		}
	}
}
