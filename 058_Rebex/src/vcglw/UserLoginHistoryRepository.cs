/*
 * Keeps login history per username through LiteDB's object mapper. Get never returns null, so
 * CompareAndUpdate always passes updateFunc an object. Inside the writeLocker scope, a result that
 * is a different instance is upserted, and returning the same instance writes nothing.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using LiteDB;
using Rebex.SftpServer.Users;

namespace vcglw;

public partial class UserLoginHistoryRepository: Repository<UserLoginHistory>, IUserLoginHistoryRepository
{
	public static UserLoginHistoryRepository Create([NotNull, UsedImplicitly] LiteDatabase database)
	{
		var repo = new UserLoginHistoryRepository(database);
		using (repo.writeLocker.Invoke())
		{
			repo.EnsureIndices();
			return repo;
		}
	}

	public void Remove(string username)
	{
		// The result of Delete is ignored, so removing an unknown username does nothing.
		collection.Delete(new BsonValue(username));
	}

	/// <summary>
	/// For an unknown username a new history object is returned, but it is not stored until
	/// CompareAndUpdate receives a different instance.
	/// </summary>
	public UserLoginHistory Get(string username) =>  collection.FindOne(ById(username)) ?? new UserLoginHistory(username);

	/// <summary>
	/// Copied into an array, so callers get a snapshot.
	/// </summary>
	public IReadOnlyCollection<UserLoginHistory> GetAll() => collection.FindAll().ToArray();

	public UserLoginHistory CompareAndUpdate(string username, Func<UserLoginHistory, UserLoginHistory?> updateFunc)
	{
		using (this.writeLocker.Invoke())
		{
			var original = this.Get(username);
			var changed = updateFunc(original);
			// A null result throws before any write.
			if (changed == null)
				throw new InvalidOperationException();

			if (!ReferenceEquals(changed, original))
				this.collection.Upsert(changed);

			return changed;
		}
	}
}
