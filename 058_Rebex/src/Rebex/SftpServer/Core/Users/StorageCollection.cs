using System;
using LiteDB;

#nullable enable

namespace Rebex.SftpServer.Core.Users
{
	/// <summary>
	/// Base class for stores kept in a database collection keyed by user name.
	/// </summary>
	public abstract class StorageCollection
	{
		protected readonly LiteCollection<BsonDocument> _collection;
		protected readonly Func<LockControl> _lockMethod;

		protected StorageCollection(LiteCollection<BsonDocument> collection, Func<LockControl> lockMethod)
		{
			_collection = collection;
			_lockMethod = lockMethod;
		}

		/// <summary>
		/// The name compares case-insensitively through a predicate run on each stored value, so
		/// "Alice" and "alice" find the same record.
		/// </summary>
		protected static Query UsernameQuery(string username)
			=> Query.Where("userName",
				value => string.Equals(value.AsString, username, StringComparison.InvariantCultureIgnoreCase),
				Query.Ascending);
	}
}
