/*
 * Keeps one login-history record per user in LiteDB, read case-insensitively by name and changed
 * through a read-modify-write under the writer lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;

namespace Rebex.SftpServer.Users.Internal
{
	partial class UserLoginHistoryDb : UserDbBase<UserLoginHistory>, IUserLoginHistoryDatabase
	{
		public static UserLoginHistoryDb Create(LiteDatabase database)
		{
			var db = new UserLoginHistoryDb(database);
			using (db.getWriterLock())
			{
				db.EnsureIndexes();
				return db;
			}
		}

		public void Delete(string userName)
		{
			// Matches _id exactly, not through the case-insensitive query.
			entities.Delete(new BsonValue(userName));
		}

		public UserLoginHistory Get(string userName)
		{
			// An unknown user gets a fresh record that is not saved until Update writes it.
			return entities.FindOne(Query(userName)) ?? new UserLoginHistory(userName);
		}

		public IReadOnlyCollection<UserLoginHistory> ReadAll()
		{
			return entities.FindAll().ToArray();
		}

		public UserLoginHistory Update(string userName, Func<UserLoginHistory, UserLoginHistory> ammend)
		{
			using (getWriterLock())
			{
				var oldUserRecord = Get(userName);
				var newUserRecord = ammend(oldUserRecord);
				if (newUserRecord == null)
					throw new InvalidOperationException();
				// Only a new instance is upserted; returning the passed-in record writes nothing.
				if (!ReferenceEquals(newUserRecord, oldUserRecord))
					entities.Upsert(newUserRecord);

				return newUserRecord;
			}
		}
	}
}
