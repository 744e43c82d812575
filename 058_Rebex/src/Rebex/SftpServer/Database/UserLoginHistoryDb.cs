using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Database;

/// <summary>
/// Stores user <see cref="UserLoginHistory"/> data.
/// </summary>
/// <remarks>
/// Corresponds to a "table".
/// </remarks>
public partial class UserLoginHistoryDb : ManagementDbBase<UserLoginHistory>, IUserLoginHistoryDb
{
	/// <summary>
	/// Creates an instance with specified database as storage.
	/// </summary>
	/// <param name="db"></param>
	/// <returns></returns>
	/// <exception cref="LiteException"></exception>
	public static UserLoginHistoryDb Create(LiteDatabase db)
	{
		var collection = new UserLoginHistoryDb(db);

		// The lock is held while indexes are dropped and created, so no write runs against a
		// half-built index.
		using var w = collection._writeLock();

		collection.AddIndex();
		return collection;
	}

	/// <summary>
	/// Deletes username's login history.
	/// </summary>
	public void Delete(string username)
	{
		// The delete matches the id exactly, unlike IdQuery, so the caller must pass the spelling
		// the record was stored under.
		var bsonId = new BsonValue(username);
		_collection.Delete(bsonId);
	}

	/// <summary>
	/// Gets <see cref="UserLoginHistory"/> for <paramref name="username"/>. If the record is not found, a default instance is returned.
	/// </summary>
	/// <remarks>
	/// This is not checked against user existence - if user is deleted their <see cref="UserLoginHistory"/> should be deleted as well.
	/// </remarks>
	public UserLoginHistory GetOrCreate(string username)
	{
		var item = _collection.FindOne(IdQuery(username));
		// A missing record produces a new unsaved instance; it is stored only after Update's
		// callback returns a different object.
		return item ?? new UserLoginHistory(username);
	}

	/// <summary>
	/// Gets all recorded <see cref="UserLoginHistory"/> values.
	/// </summary>
	public IReadOnlyCollection<UserLoginHistory> GetAll() => _collection.FindAll().ToArray();

	/// <summary>
	/// Updates <see cref="UserLoginHistory"/> in a thread-safe manner.
	/// </summary>
	/// <remarks>
	/// <paramref name="callback"/> is called inside a locked context, and while holding a database reference.
	/// It should execute quickly, and returned item should be short-lived.
	/// </remarks>
	public UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> callback)
	{
		using (_writeLock())
		{
			var item = GetOrCreate(username);

			var updated = callback(item);
			// Returning null is not a way to delete a record; it is rejected as a contract
			// violation.
			if (updated == null) throw new InvalidOperationException();

			// Returning the same instance means nothing changed, so the write is skipped; a
			// callback that mutates the passed item in place is not saved.
			if (!ReferenceEquals(updated, item))
				_collection.Upsert(updated);

			return updated;
		}
	}
}
