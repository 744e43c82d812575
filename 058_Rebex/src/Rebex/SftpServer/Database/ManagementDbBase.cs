/*
 * Shares a LiteDB collection and a write-lock factory with the derived stores, and keeps one
 * unique index on the lowercased document id. AddIndex reads the current indexes once. It drops
 * every index except the id and the username index, then recreates the username index if it is
 * missing or has a different expression. IdQuery searches that index with the lowercased name, so
 * lookups ignore case.
 */
using System;
using System.Linq;
using LiteDB;

namespace Rebex.SftpServer.Database;

/// <summary>
/// Common base for specialized collections.
/// </summary>
public abstract class ManagementDbBase<T>
{
	protected ManagementDbBase(LiteCollection<T> collection, Func<LockControl> writeLock)
	{
		_collection = collection;
		_writeLock = writeLock;
	}

	private const string usernameIndexName = "ix_Username";
	/// <summary>
	/// The index is unique on the lowercased id, so "Alice" and "alice" cannot both be stored.
	/// </summary>
	private const string usernameIndex = "LOWER($._id)";

	/// <summary>
	/// Key of the document identifier.
	/// </summary>
	protected const string idField = "_id";

	protected readonly LiteCollection<T> _collection;
	protected readonly Func<LockControl> _writeLock;

	protected static Query IdQuery(string username) => Query.EQ(usernameIndexName, username.ToLowerInvariant());

	protected void AddIndex()
	{
		var indexes = _collection.GetIndexes().ToArray();
		removeIndexes(indexes);
		createIndex(indexes);
	}

	private void removeIndexes(IndexInfo[] indexes)
	{
		var keepIndexes = new[] { usernameIndexName };
		var indexesToRemove = indexes
			.Where(index => !keepIndexes.Contains(index.Field) && index.Field != idField);

		foreach (var index in indexesToRemove)
			_collection.DropIndex(index.Field);
	}

	private void createIndex(IndexInfo[] indexes)
	{
		var existing = indexes
			.SingleOrDefault(index => index.Field == usernameIndexName);

		// An index with the right name but a different expression is dropped first and then built
		// again with the current expression.
		if (existing == null || existing.Expression != usernameIndex)
		{
			if (existing != null)
				_collection.DropIndex(existing.Field);

			var unique = true;
			_collection.EnsureIndex(usernameIndexName, usernameIndex, unique);
		}
	}
}
