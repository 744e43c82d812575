/*
 * Base class for per-user LiteDB repositories. It holds the collection and a factory for lock
 * scopes, which subclasses hold around their read-modify-write. It also builds the username lookup
 * on _id.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Linq.Expressions;
using JetBrains.Annotations;
using LiteDB;

namespace Rebex.SftpServer.Users;

public abstract class UserRepositoryBase
{
    [NotNull] [ItemNotNull] protected readonly LiteCollection<BsonDocument> Table;
    [NotNull] protected readonly Func<LockControl> LockControlFactory;

    protected UserRepositoryBase(
        LiteCollection<BsonDocument> table,
        [NotNull] Func<LockControl> lockControlFactory)
    {
        this.Table = table;
        this.LockControlFactory = lockControlFactory;
    }

    /// <summary>
    /// The lookup ignores case, so "Alice" finds a document stored with _id "alice".
    /// </summary>
    protected static Query UsernameAsQuery(string username) => Query.Where("_id",
                                                                           (BsonValue n) => string.Equals(n.AsString, username, StringComparison.InvariantCultureIgnoreCase));
}
