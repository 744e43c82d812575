/*
 * Stores one database configuration record per name in LiteDB, built by hand as BsonDocuments
 * keyed by that name. Create makes the repository and runs EnsureIndices inside the writeLocker
 * scope before handing it out. AddOrUpdate reads the current record, lets the caller build the
 * next one, and writes it back in the same writeLocker scope. The nested Serializer stores the
 * modification time in UTC and turns it back into local time when reading.
 */
using System;
using LiteDB;

namespace vcglw;

public partial class DatabaseConfigRepository: Repository<BsonDocument>, IDatabaseConfigRepository
{
	public static DatabaseConfigRepository Create(LiteDatabase database)
	{
		var repo = new DatabaseConfigRepository(database);
		using (repo.writeLocker.Invoke())
		{
			repo.EnsureIndices();
			return repo;
		}
	}

	public DatabaseConfig? Get(string name)
	{
		var doc = collection.FindOne(ById(name));
		// A missing id gives null rather than an exception.
		return doc is null ? null : Serializer.Deserialize(doc);
	}

	public DatabaseConfig AddOrUpdate(string name, Func<DatabaseConfig?, DatabaseConfig> updateFunc)
	{
		using (this.writeLocker.Invoke())
		{
			var original = Get(name);
			var changed = updateFunc(original);
			// A null result from updateFunc is rejected before anything is written.
			if (changed == null)
				throw new InvalidOperationException();

			// Returning the very instance that was passed in skips the write, so changes made to
			// the original in place and then returned are not saved.
			if (original == null || !ReferenceEquals(changed, original))
				this.collection.Upsert(Serializer.Serialize(changed));

			return changed;
		}
	}

	public void Remove(string name)
	{
		// The bool from Delete is discarded, so removing a name that is not stored does nothing.
		collection.Delete(new BsonValue(name));
	}

	public static class Serializer
	{
		public static BsonDocument Serialize(DatabaseConfig cfg)
		{
			// A null time stays null and is written as a BSON null.
			var modificationTime = NullableHelper.Map(cfg.ModificationTime, _ => _.ToUniversalTime());
			return new BsonDocument
			{
				["_id"] = cfg.Name,
				[nameof(DatabaseConfig.Name)] = cfg.Name,
				[nameof(DatabaseConfig.ModificationTime)] = modificationTime.HasValue ? new BsonValue(modificationTime.Value) : null,
			};
		}

		public static DatabaseConfig Deserialize(BsonDocument doc)
		{
			// The name is read from the Name field, which Serialize writes with the same value as
			// _id.
			return new DatabaseConfig((string) doc[nameof(DatabaseConfig.Name)])
			{
				ModificationTime = NullableHelper.Map(BsonValueHelper.GetDateTime(doc[nameof(DatabaseConfig.ModificationTime)]), _ => _.ToLocalTime()),
			};
		}
	}
}
