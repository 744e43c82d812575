/*
 * Brings a LiteDB file to schema version 1. Under the engine's write lock, it drops every index
 * except the primary _id index in the user, lock and login-history collections, then stamps the
 * version. Each step is logged at debug level.
 */
using LiteDB;
using Serilog;

namespace Rebex.SftpServer.Users;

public class SchemaUpgrade
{
    private static readonly string[] Authentications = { "Users", "UserLocks", "UserLoginHistory" };
    private readonly LiteDatabase database;

    private SchemaUpgrade(LiteDatabase database) => this.database = database;

    /// <summary>
    /// Upgrades internal database schema to the latest version.
    /// </summary>
    public static void Run(LiteDatabase database) => new SchemaUpgrade(database).Run();

    private void Run()
    {
        // The loop body runs exactly once because of the break below.
        while (true)
        {
            // The write lock covers both the index drops and the version change.
            using var _ = this.database.Engine.Locker.Write();

            Log.Debug("Current schema's version: {Version}", this.database.Engine.UserVersion);

            foreach (var authentication in SchemaUpgrade.Authentications)
            {
                var collection = this.database.GetCollection(authentication);
                var indexes = collection.GetIndexes().ToArray();

                // Only the primary key index, with field _id and expression $._id, survives. The
                // list is materialized first, so dropping does not disturb enumeration.
                foreach (var index in indexes.Where(
                             x => x.Field != "_id" || x.Expression != "$._id"))
                {
                    Log.Debug("Dropped unused index {Field} ({Expression}) in {Table}", index.Field,
                              index.Expression, authentication);
                    collection.DropIndex(index.Field);
                }
            }
            
            // The version is set to 1 regardless of the version read at the start.
            this.database.Engine.UserVersion = 1;
            break;
        }

        Log.Debug("Upgraded internal database schema to version {Version}", this.database.Engine.UserVersion);
    }
}
