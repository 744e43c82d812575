/*
 * Base for LiteDB stores keyed by user name, holding the BSON collection, a lock factory used
 * around writes, and the shared lookup query.
 */
namespace Rebex.SftpServer.SqlLite;

using System;
using LiteDB;

public abstract class DbLiteCollectionBase
{
	/// <summary>
	/// The underlying collection.
	/// </summary>
	protected readonly LiteCollection<BsonDocument> collection;

	protected readonly Func<LockControl> lockFactory;

	protected DbLiteCollectionBase(LiteCollection<BsonDocument> collection, Func<LockControl> lockFactory)
	{
    this.collection = collection;
		this.lockFactory = lockFactory;
	}

	protected static Query CreateKeyQuery(string historyUsername)
	{
    // Matches with an invariant, case-insensitive comparison, so "Alice" and "ALICE" find the same
    // record.
    return Query.Where("Username", (keyValue) => string.Equals(keyValue.AsString, historyUsername, StringComparison.InvariantCultureIgnoreCase));
	}
}
