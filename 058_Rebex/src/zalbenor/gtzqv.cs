/*
 * Keeps per-user lock records in the LiteDB collection UserLocks, with one document per username
 * keyed by _id. Every read, update and delete holds the shared utvih lock, so vfnzp can read the
 * current record, apply a caller's change and write it back without another call on this store
 * interleaving.
 */
using System;
using LiteDB;
using Rebex.SftpServer.Users;

namespace zalbenor;

public class gtzqv : yacpi, rnkjg {
    public gtzqv(LiteDatabase database) : base(database.GetCollection(flhme)) { }
    internal const string flhme = "UserLocks";

    public eaqxb yhpxi(string username) {
        lock (utvih) {
            BsonDocument document = ncoye.FindOne(tuwnv(username));
            return document == null ? null : Converter.FromDocument(document);
        }
    }

    /// <summary>
    /// The callback receives null when no record exists; returning null throws, and returning the
    /// same instance skips the write.
    /// </summary>
    public eaqxb vfnzp(string username, Func<eaqxb, eaqxb> update) {
        lock (utvih) {
            eaqxb current = yhpxi(username);
            eaqxb updated = update(current);
            if (updated == null) throw new InvalidOperationException();
            if (!ReferenceEquals(updated, current)) ncoye.Upsert(Converter.ToDocument(updated));
            return updated;
        }
    }

    public void xdrzh(string username) {
        lock (utvih) {
            ncoye.Delete(username);
        }
    }

    static class Converter {
        public static BsonDocument ToDocument(eaqxb userLock) {
            return new BsonDocument{
                ["_id"] = userLock.bggxm,
                ["LockedUntilUtc"] = mgxbw.bzjew<DateTime, DateTime>(userLock.xzakq, x => x.ToUniversalTime())
            };
        }

        public static eaqxb FromDocument(BsonDocument document) {
            return new eaqxb((string)document["_id"]) {
                xzakq = mgxbw.bzjew<DateTime, DateTime>(sfxyl.grzam(document["LockedUntilUtc"]), x => x.ToLocalTime()),
            };
        }
    }
}
