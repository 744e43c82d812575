/*
 * Keeps one UserLoginHistory per id in LiteDB, with case-insensitive reads and a locked
 * read-modify-write upsert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.LiteDB
{
	public partial class UserLoginHistoryProvider : LiteEntity<UserLoginHistory>, IUserLoginHistoryProvider
	{
		public static UserLoginHistoryProvider CreateProvider(LiteDatabase liteDatabase)
		{
			var result = new UserLoginHistoryProvider(liteDatabase);

			using (result.LockControl())
			{
				result.EnsureIndexes();
				return result;
			}
		}

		public void RemoveLockout(string id)
		{
			// Deletes by the exact _id value given.
			LiteCollection.Delete(new BsonValue(id));
		}

		public UserLoginHistory GetLoginHistory(string id)
		{
			// A missing record yields a new, unsaved UserLoginHistory for the id, never null.
			return LiteCollection.FindOne(DefaultIndexQuery(id))
					   ?? new UserLoginHistory(id);
		}

		public IReadOnlyCollection<UserLoginHistory> GetAll()
		{
			return LiteCollection.FindAll().ToArray();
		}

		public UserLoginHistory Upsert(string id, Func<UserLoginHistory, UserLoginHistory> func)
		{
			using (LockControl())
			{
				// If the callback returns the fresh unsaved object unchanged, nothing is written.
				// A null return throws InvalidOperationException.
				var result = GetLoginHistory(id);
				var resultUser = func(result);

				if (resultUser == null) throw new InvalidOperationException();
				if (result != resultUser) LiteCollection.Upsert(resultUser);

				return resultUser;
			}
		}
	}
}
