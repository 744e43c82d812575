/*
 * Keeps each account's last login time as a BSON document keyed by account name, with nested lotab
 * converting between ukesd entries and documents. Times are written through ToUniversalTime and
 * read back through ToLocalTime. sizuj reads the current entry, lets a callback produce the new
 * one and upserts it only when the callback returned a different object, all inside the scope from
 * vszus. urukh runs rwutw inside that same scope before handing out the store.
 */
using System;
using LiteDB;

namespace gseug;

public partial class akfxc : rsnxv<BsonDocument>, orbuq
{
    public static class lotab
    {
        public static BsonDocument zotlt(ukesd entry)
        {
            DateTime? lastLoginTime = gffpy.pmefv(entry.cdvjg, (DateTime x) => x.ToUniversalTime());
            return new BsonDocument
            {
                [okoou.vispc] = entry.rufbq,
                ["lastLoginTime"] = lastLoginTime.HasValue ? (BsonValue)lastLoginTime.Value : null
            };
        }

        public static ukesd otamu(BsonDocument document)
        {
            return new ukesd((string)document[okoou.vispc])
            {
                cdvjg = gffpy.pmefv(kaxih.gcujb(document["lastLoginTime"]), (DateTime x) => x.ToLocalTime())
            };
        }
    }

    public static akfxc urukh(LiteDatabase database)
    {
        akfxc store = new akfxc(database);
        using (store.vszus())
        {
            store.rwutw();
            return store;
        }
    }

    public ukesd gilka(string accountName)
    {
        BsonDocument bsonDocument = sxoor.FindOne(rsnxv<BsonDocument>.vtrgj(accountName));
        ukesd result = ((!(bsonDocument == null)) ? lotab.otamu(bsonDocument) : null);
        return result;
    }

    public ukesd sizuj(string accountName, Func<ukesd, ukesd> func)
    {
        using (vszus())
        {
            ukesd current = gilka(accountName);
            ukesd updated = func(current);
            if (updated == null)
            {
                throw new InvalidOperationException();
            }

            // A callback that returns its argument unchanged causes no write, and neither does a
            // null current entry returned as is.
            if (!ReferenceEquals(updated, current))
            {
                sxoor.Upsert(lotab.zotlt(updated));
            }

            return updated;
        }
    }

    public void ohexs(string accountName)
    {
        sxoor.Delete(new BsonValue(accountName));
    }
}
