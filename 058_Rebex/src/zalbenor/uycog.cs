/*
 * Brings the LiteDB store to schema version 1. Under the engine's write lock, it visits the user,
 * lock and login-history collections and drops every index except the primary `_id` index, then
 * sets the user version to 1. `kvsph` is the only entry point, and it runs the whole pass on each
 * call whatever version is found.
 */
using LiteDB;
using Serilog;
using System;
using System.Linq;


namespace zalbenor
{
    public class uycog
    {
        private uycog(LiteDatabase database)
        {
            this.database = database;
        }

        public static void kvsph(LiteDatabase database) => new uycog(database).Migrate();

        private readonly LiteDatabase database;


        private static readonly string[] collectionNames = new[]
        {
            "User",
            "UserLocks",
            zjbfx.yozoj
        };


        private void Migrate()
        {
            // Holding the write lock keeps other writers out while indexes are dropped and the
            // version is set.
            using (database.Engine.Locker.Write())
            {
                Log.Debug("Starting DB migration. Detected version: {Version}", database.Engine.UserVersion);

                foreach (var name in collectionNames)
                {
                    var collection = database.GetCollection(name);

                    var indexes = collection.GetIndexes().ToArray();
                    // An index is kept only when its field is `_id` and its expression is `$._id`;
                    // a mismatch in either one gets it dropped.
                    foreach (var index in indexes.Where(e => e.Field != "_id" || e.Expression != "$._id"))
                    {
                        Log.Debug("Droppings index {Index} expr {Expr} on collection {Collection}.", index.Field, index.Expression, name);
                        collection.DropIndex(index.Field);

                    }
                }

                // Set to 1 even when nothing was dropped.
                database.Engine.UserVersion = 1;
            }
            Log.Debug("DB migration complete. Updated version: {Version}", database.Engine.UserVersion);
        }
    }
}
