/*
 * Resets the indexes of the user, lock and login history collections. Under the engine's write
 * lock it drops every index except the primary key on each collection, then sets the database user
 * version to 1. It does this in full on each call, whatever version it detects.
 */
using System.Linq;
using Rebex.SftpServer;
using LiteDB;
using Rebex.SftpServer.Config;
using Serilog;

namespace ojxzz;

public class mewdc
{
    private static readonly string[] CollectionNames = [jvcaa.zohry, lkvhn.yopac, comcq.hgdcr];

    private readonly LiteDatabase database;

    private mewdc(LiteDatabase udb)
    {
        database = udb;
    }

    public static void qfecw(LiteDatabase udb)
    {
        new mewdc(udb).Migrate();
    }

    private void Migrate()
    {
        using (database.Engine.Locker.Write())
        {
            Log.Debug("Starting DB migration. Detected version: {Version}", database.Engine.UserVersion);

            foreach (var collectionName in CollectionNames)
            {
                var collection = database.GetCollection(collectionName);
                var originalIndexes = collection.GetIndexes().ToArray();

                // An index is kept only if its field is "_id" and its expression is "$._id"; any
                // other combination is dropped.
                foreach (var index in originalIndexes.Where(indexInfo =>
                             indexInfo.Field != "_id" || indexInfo.Expression != "$._id")) // don't drop PK
                {
                    Log.Debug("Droppings index {Index} expr {Expr} on collection {Collection}.",
                        index.Field, index.Expression, collectionName);

                    collection.DropIndex(index.Field);
                }
            }

            // The version is set inside the same write lock as the index drops.
            database.Engine.UserVersion = 1;
        }

        Log.Debug("DB migration complete. Updated version: {Version}", database.Engine.UserVersion);
    }
}
