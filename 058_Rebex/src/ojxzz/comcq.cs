/*
 * Persists per-user login history in the LiteDB collection named by hgdcr, with one document per
 * user and the username as _id. Every operation holds the hirmx lock from akxxw. C# locks are
 * re-entrant, so nmosc can call jdekp while it already holds the lock. nmosc is a
 * read-modify-write step: it loads the current history, lets the caller build a new one and
 * upserts it, so updates through this store don't interleave.
 */
using System;
using DLiteDB = LiteDB.LiteDatabase;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;
using LiteDB;
using Rebex.SftpServer.Config;

namespace ojxzz;

public class comcq : akxxw, zenss
{
    internal const string hgdcr = "UserLoginHistory";

    public comcq(DLiteDB udb)
        : base(udb.GetCollection(hgdcr))
    {
    }

    public void qfxds(string username)
    {
        lock (hirmx)
        {
            jwweu.Delete(username);
        }
    }

    /// <summary>
    /// Never returns null: a user with no stored document gets a fresh UserLoginHistory for that
    /// name, and it is written only once nmosc saves a replacement.
    /// </summary>
    public UserLoginHistory jdekp(string username)
    {
        lock (hirmx)
        {
            var bson = jwweu.FindOne(pqzkv(username));
            return bson is null
                ? new UserLoginHistory(username)
                : Serializer.FromBson(bson);
        }
    }

    public UserLoginHistory nmosc(string username, Func<UserLoginHistory, UserLoginHistory> action)
    {
        lock (hirmx)
        {
            var history = jdekp(username);
            var updatedHistory = action(history);
            if (updatedHistory is null)
                throw new InvalidOperationException();

            // The store writes only when the caller returns a different instance. Returning the
            // object it was given skips the upsert, and returning null throws.
            if (!ReferenceEquals(updatedHistory, history))
            {
                var bson = Serializer.ToBson(updatedHistory);
                jwweu.Upsert(bson);
            }

            return updatedHistory;
        }
    }

    private static class Serializer
    {
        public static BsonDocument ToBson(UserLoginHistory history)
        {
            var bson = new BsonDocument()
            {
                ["_id"] = history.Username,
                ["FailedLoginCount"] = history.FailedLoginCount,
                ["LastFailedLoginUtc"] = history.LastFailedLoginUtcInternal is { } lastFailed ? lastFailed : null,
                ["LastSuccessfulLoginUtc"] = history.LastSuccessfulLoginUtcInternal is { } lastSuccessful ? lastSuccessful : null
            };
            return bson;
        }

        public static UserLoginHistory FromBson(BsonDocument document) => new(document["_id"].AsString)
        {
            FailedLoginCount = document["FailedLoginCount"].AsInt32,
            LastFailedLoginUtcInternal = wrpyh.qtqlf(document["LastFailedLoginUtc"]),
            LastSuccessfulLoginUtcInternal = wrpyh.qtqlf(document["LastSuccessfulLoginUtc"]),
        };
    }
}
