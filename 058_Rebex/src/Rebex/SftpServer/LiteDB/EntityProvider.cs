/*
 * Stores per-user EntityMetadata in a LiteDB collection of raw BsonDocuments keyed by username in
 * _id, translating both ways through the nested Mapper, with case-insensitive lookup and a locked
 * read-modify-write.
 */
using System;
using LiteDB;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.LiteDB
{
	public partial class EntityProvider : LiteEntity<BsonDocument>, IEntityProvider
	{
		public static EntityProvider CreateProvider(LiteDatabase database)
		{
			var result = new EntityProvider(database);

			// Index setup runs under the provider's lock before the instance is returned.
			using (result.LockControl())
			{
				result.EnsureIndexes();
				return result;
			}
		}


		public static class Mapper
		{
			public static BsonDocument Map(EntityMetadata user)
			{
				// The expiry date is written as UTC, or as BSON null when absent.
				// Map(BsonDocument) converts it back to local time.
				var document = new BsonDocument
				{
					[DefaultIndexFieldString] = user.Username,
					["expiry_date"] = user.ExpirationDate.HasValue ? new BsonValue(user.ExpirationDate.Value.ToUniversalTime()) : null,
				};
				return document;
			}

			public static EntityMetadata Map(BsonDocument document)
			{
				var expiryDate = BsonValueConverter.ToNullableDateTime(document["expiry_date"]);

				return new EntityMetadata(document[DefaultIndexFieldString])
				{
					ExpirationDate = expiryDate?.ToLocalTime()
				};
			}
		}

		public EntityMetadata? GetEntity(string id)
		{
			// The lookup goes through the lowercased index, so "Alice" and "alice" find the same
			// document. A miss returns null.
			var entity = LiteCollection.FindOne(DefaultIndexQuery(id));

			if (entity == null) return null;
			return Mapper.Map(entity);
		}

		public EntityMetadata ChangeEntity(string id,
			Func<EntityMetadata?, EntityMetadata> func)
		{
			// The lock is held across read, callback and write. The callback receives null for an
			// unknown id, and returning null throws InvalidOperationException.
			using (LockControl())
			{
				var result = GetEntity(id);
				var resultUser = func(result);

				if (resultUser == null) throw new InvalidOperationException();
				// Returning a value equal to what was read skips the write.
				if (result != resultUser)
				{
					LiteCollection.Upsert(Mapper.Map(resultUser));
				}

				return resultUser;
			}
		}

		public void RemoveEntity(string id)
		{
			// Deletes by the _id value exactly as given, not through the lowercased index.
			LiteCollection.Delete(new BsonValue(id));
		}
	}
}
