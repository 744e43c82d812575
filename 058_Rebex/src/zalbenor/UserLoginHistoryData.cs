/*
 * Keeps one login-history document per user in a LiteDB collection, keyed by the username in
 * `_id`, and converts it to and from `UserLoginHistory` through the nested `Mapper`. Every read,
 * delete and read-modify-write runs under one static lock held by the base class. Reads match the
 * username without regard to case and never return null. Updates go through `kcbew`, which reads
 * the current history, applies a caller-supplied function and writes back only when that function
 * returns a different instance.
 */
using LiteDB;
using Rebex.SftpServer.Users;
using Serilog;
using System;
using System.Linq;


namespace zalbenor
{
    public abstract class yacpi
    {
        /// <summary>
        /// Collection handed in by the derived class; each operation in this document goes through
        /// it.
        /// </summary>
        protected readonly LiteCollection<BsonDocument> ncoye;
        protected yacpi(LiteCollection<BsonDocument> collection)
        {
            ncoye = collection;
        }

        /// <summary>
        /// Static, so one lock serialises access for every instance of every derived type.
        /// </summary>
        protected static readonly object utvih = new object();

        /// <summary>
        /// Matches `_id` against the id with an invariant-culture, case-insensitive comparison, so
        /// "Bob" finds a document stored as "bob".
        /// </summary>
        protected static Query tuwnv(string id)
        {
            return Query.Where("_id", value => string.Equals(value.AsString, id, StringComparison.InvariantCultureIgnoreCase));
        }
    }

    public class zjbfx : yacpi, andfo
    {
        internal const string yozoj = nameof(UserLoginHistory);

        public zjbfx(LiteDatabase database)
            : base(database.GetCollection(yozoj))
        {
        }


        /// <summary>
        /// Removes the document whose `_id` equals the given username.
        /// </summary>
        public void xssvv(string username)
        {
            lock (utvih)
                ncoye.Delete(new BsonValue(username));
        }

        /// <summary>
        /// When nothing matches, returns a fresh history for the name rather than null, so callers
        /// can read counters directly.
        /// </summary>
        public UserLoginHistory kpykr(string username)
        {
            lock (utvih)
            {
                var document = ncoye.FindOne(tuwnv(username));
                if (document == null) return new(username);

                return Mapper.FromDocument(document);
            }
        }

        /// <summary>
        /// Read-modify-write under the lock, so concurrent updates for a user cannot interleave.
        /// </summary>
        public UserLoginHistory kcbew(string username, Func<UserLoginHistory, UserLoginHistory> update)
        {
            lock (utvih)
            {
                // The nested lock inside `kpykr` is re-entered by the same thread, which a .NET
                // monitor allows.
                var current = kpykr(username);
                var updated = update(current);
                // An updater that returns null is treated as an error.
                if (updated is null) throw new InvalidOperationException();
                // Returning the same instance means "no change" and skips the write; a new
                // instance is upserted by its `Username` as `_id`.
                if (!ReferenceEquals(updated, current))
                {
                    var document = Mapper.ToDocument(updated);
                    ncoye.Upsert(document);
                }

                return updated;

            }
        }

        private static class Mapper
        {
            public static BsonDocument ToDocument(UserLoginHistory history)
            {
                var document = new BsonDocument()
                {
                    ["_id"] = history.Username,
                    ["FailedLoginCount"] = history.FailedLoginCount,
                    ["LastFailedLoginUtc"] = history.LastFailedLoginUtcInternal.HasValue ? (BsonValue)history.LastFailedLoginUtcInternal.Value : null,
                    ["LastSuccessfulLoginUtc"] = history.LastSuccessfulLoginUtcInternal.HasValue ? (BsonValue)history.LastSuccessfulLoginUtcInternal.Value : null
                };
                return document;
            }

            public static UserLoginHistory FromDocument(BsonDocument document)
            {
                // The stored timestamps are converted back through `sfxyl.grzam`.
                var history = new UserLoginHistory(document["_id"].AsString)
                {
                    FailedLoginCount = document["FailedLoginCount"].AsInt32,
                    LastFailedLoginUtcInternal = sfxyl.grzam(document["LastFailedLoginUtc"]),
                    LastSuccessfulLoginUtcInternal = sfxyl.grzam(document["LastSuccessfulLoginUtc"])
                };
                return history;
            }
        }
    }
}
