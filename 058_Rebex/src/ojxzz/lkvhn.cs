/*
 * Keeps per-user lock records in the collection named by yopac, keyed by username. Unlike the
 * login history store, qrwis returns null when no record exists. tkuhe passes that null to the
 * caller's function, which must return a non-null record. The update runs under the hirmx lock and
 * writes only when a new instance is returned.
 */
using System;
using DLiteDB = LiteDB.LiteDatabase;
using LiteDB;

namespace ojxzz;

public class lkvhn : akxxw, dzwgr
{
    internal const string yopac = "UserLocks";

    public lkvhn(DLiteDB udb)
        : base(udb.GetCollection(yopac))
    {
    }

    public ejxpu? qrwis(string username)
    {
        lock (hirmx)
        {
            var bson = jwweu.FindOne(pqzkv(username));
            return bson is null
                ? null
                : Serializer.FromBson(bson);
        }
    }

    public ejxpu tkuhe(string username, Func<ejxpu?, ejxpu> action)
    {
        lock (hirmx)
        {
            var userlock = qrwis(username);
            var updatedUser = action(userlock);
            if (updatedUser is null)
                throw new InvalidOperationException();

            if (!ReferenceEquals(updatedUser, userlock))
                jwweu.Upsert(Serializer.ToBson(updatedUser));

            return updatedUser;
        }
    }

    public void ghofn(string username)
    {
        lock (hirmx)
        {
            jwweu.Delete(username);
        }
    }

    private static class Serializer
    {
        public static BsonDocument ToBson(ejxpu user)
        {
            var bson = new BsonDocument()
            {
                ["_id"] = user.eropr,
                ["LockedUntilUtc"] = user.veayl is { } lockedUntil ? lockedUntil.ToUniversalTime() : null,
            };
            return bson;
        }

        public static ejxpu FromBson(BsonDocument document)
        {
            var lockData = new ejxpu((string)document["_id"])
            {
                veayl = wrpyh.qtqlf(document["LockedUntilUtc"])?.ToLocalTime(),
            };
            return lockData;
        }
    }
}
