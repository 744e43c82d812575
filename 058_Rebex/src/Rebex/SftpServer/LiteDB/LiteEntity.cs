/*
 * Base class for the LiteDB providers. It holds a collection and a lock factory and maintains a
 * unique index, ix_Username, over LOWER($._id), which gives case-insensitive id lookups.
 */
using System;
using System.Linq;
using LiteDB;

namespace Rebex.SftpServer.LiteDB
{
	public abstract class LiteEntity<T>
	{
		private const string IdIndexName = "ix_Username";
		private const string DefaultIndexQueryString = "LOWER($._id)";
		protected const string DefaultIndexFieldString = "_id";

		protected readonly LiteCollection<T> LiteCollection;
		protected readonly Func<LockControl> LockControl;

		protected LiteEntity(LiteCollection<T> liteCollection, Func<LockControl> lockControl)
		{
			LiteCollection = liteCollection;
			LockControl = lockControl;
		}

		/// <summary>
		/// Lowercases the id to match the index expression; for example, "Alice" queries
		/// ix_Username for "alice".
		/// </summary>
		protected static Query DefaultIndexQuery(string id) => Query.EQ(IdIndexName, id.ToLowerInvariant());

		/// <summary>
		/// Callers run this under LockControl. Every index other than ix_Username and the built-in
		/// _id index is dropped first.
		/// </summary>
		protected void EnsureIndexes()
		{
			var knownIndexes = LiteCollection.GetIndexes().ToArray();

			DropUnknownIndex(knownIndexes);

			var defaultIndex = knownIndexes.SingleOrDefault(x => x.Field == IdIndexName);

			// An existing ix_Username with the expected expression is kept as it is. Otherwise it
			// is dropped and recreated.
			if (defaultIndex is { Expression: DefaultIndexQueryString })
			{
				return; // no change required
			}

			if (defaultIndex != null)
			{
				LiteCollection.DropIndex(defaultIndex.Field);
			}

			var uniqueIndex = true;

			// Uniqueness applies to the lowercased id, so "Alice" and "alice" cannot both be
			// stored.
			LiteCollection.EnsureIndex(IdIndexName, DefaultIndexQueryString, uniqueIndex);
		}

		private void DropUnknownIndex(IndexInfo[] knownIndexes)
		{
			string[] predefinedIndexes = { IdIndexName };
			var unknownIndexes = knownIndexes.Where(x => !predefinedIndexes.Contains(x.Field)
				&& x.Field != DefaultIndexFieldString);

			foreach (var index in unknownIndexes)
			{
				LiteCollection.DropIndex(index.Field);
			}
		}
	}
}
