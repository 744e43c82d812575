namespace Rebex.SftpServer.SqlLite;

using System;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Extensions;
using Serilog;

/// <summary>
/// This class changes indexes. We use our own Username ignore-case index. But LiteDb creates
/// a simple index based on BSON value comparison without ignore-case comparer lookup. We wants
/// to remove this index and build our new custom one.
/// </summary>
public class DbLiteIndexFixer
{
	private static readonly string[] CollectionsWithUsernames = new[]
	{
		DbLiteUserLocks.CollectionName,
		DbLiteUserLoginHistory.CollectionName,
		DbLiteUserDefinitions.CollectionName
	};

  /// <summary>
  /// Fixes the indexes of the specified database.
  /// </summary>
  /// <param name="database">The database.</param>
	public static void RegisterBsonMapperTypeInit(LiteDatabase database)
	{
    // drops obsolete indexes and changes database version
    new DbLiteIndexFixer(database).FixDefinitionIndexes();
	}

	private readonly LiteDatabase db;

	private DbLiteIndexFixer(LiteDatabase db)
	{
		this.db = db;
	}

	private void FixDefinitionIndexes()
	{
    while (true)
    {
      using (db.Engine.Locker.Write())
      {
        // Holding the engine write lock keeps other writers out while indexes are dropped.
        Log.Debug("USER database version: {Version}", db.Engine.UserVersion);

        foreach (var collectionName in CollectionsWithUsernames)
        {
          var collection = db.GetCollection(collectionName);
          var indexes = collection.GetIndexes().ToArray();
          // Every index except the primary key and the lower-cased Username expression is dropped,
          // including LiteDB's default exact-match index.
          foreach (var index in indexes.Where(ii => ii.Field != "_id" && (ii.Field != "Username" || ii.Expression != "LOWER($.Username)")))
          {
            Log.Debug("Removing index {FieldName} {Expresion} in collection {Collection}", index.Field, index.Expression, collectionName);
            collection.DropIndex(index.Field);
          }
        }

        // The user version is set to 1 after each run, whatever value it had before.
        db.Engine.UserVersion = 1;
      }

      Log.Debug("USER database version after fix: {Version}", db.Engine.UserVersion);
      // The loop always runs exactly once; the break ends it after the single pass.
      break;
    }
  }
}
