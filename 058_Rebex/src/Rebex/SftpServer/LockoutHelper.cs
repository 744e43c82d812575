/*
 * Base for LiteDB-backed lockout storage. Subclasses share the collection handed in, a
 * case-insensitive username lookup on the document id, and one lock object.
 */
using System;

using LiteDB;

namespace Rebex.SftpServer;

public abstract class LockoutHelper
{
    protected readonly LiteCollection<BsonDocument> _collection;

    protected LockoutHelper(LiteCollection<BsonDocument> collection)
    {
        _collection = collection;
    }

    protected static Query UsernameLike(string username) => Query.Where("_id", (id) => string.Equals(id.AsString, username, StringComparison.InvariantCultureIgnoreCase));

    /// <summary>
    /// Static, so one lock is shared by every subclass and every instance.
    /// </summary>
    protected static readonly object _sync = new();
}
