/*
 * Keeps per-user state documents in LiteDB, written by hand with the user name as _id and the last
 * change time. Update reads the current state, lets the caller build a new one and upserts it
 * under the writer lock.
 */
using System;
using LiteDB;

namespace Rebex.SftpServer.Users.Internal
{
	partial class UserStateDb : UserDbBase<BsonDocument>, IUserStateDatabase
	{
		public static UserStateDb Create(LiteDatabase database)
		{
			var db = new UserStateDb(database);
			using (db.getWriterLock())
			{
				db.EnsureIndexes();
				return db;
			}
		}

		public UserState? Get(string userName)
		{
			var doc = entities.FindOne(Query(userName));
			return doc == null ? null : UserStateSerializer.FromBsonDocument(doc);
		}

		public UserState Update(string userName, Func<UserState?, UserState> amend)
		{
			using (getWriterLock())
			{
				var oldState = Get(userName);
				// amend receives null when no state exists yet and must return a non-null state.
				var newState = amend(oldState);
				if (newState == null)
					throw new InvalidOperationException();
				// Only a new instance is written; returning the passed-in state leaves storage
				// unchanged.
				if (!ReferenceEquals(newState, oldState))
					entities.Upsert(UserStateSerializer.ToBsonDocument(newState));

				return newState;
			}
		}

		public void Delete(string userName)
		{
			// Matches _id exactly, unlike the case-insensitive Get.
			entities.Delete(new BsonValue(userName));
		}

		public static class UserStateSerializer
		{
			public static BsonDocument ToBsonDocument(UserState state)
			{
				var doc = new BsonDocument { ["_id"] = state.Username };
				var lastChange = state.LastChange.Map(d => d.ToUniversalTime());
				// Times are stored in UTC and converted to local time in FromBsonDocument; a
				// missing time is stored as null.
				doc[nameof(UserState.LastChange)] = lastChange.HasValue ? new BsonValue(lastChange.Value) : null;
				return doc;
			}

			public static UserState FromBsonDocument(BsonDocument doc)
			{
				return new UserState((string)doc["_id"])
				{
					LastChange = doc[nameof(UserState.LastChange)].ToNullableDateTime().Map(d => d.ToLocalTime())
				};
			}
		}
	}
}
