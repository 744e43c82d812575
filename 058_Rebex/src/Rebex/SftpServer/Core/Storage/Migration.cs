/*
 * Brings a LiteDB database to user version 1 by dropping secondary indexes from the user record,
 * login history and user lock collections, keeping only the primary _id index and the userName
 * index on LOWER($.UserName). The public static Migrate wraps the database in a private instance
 * and does the drops and the version update while holding the engine's write lock.
 */
using LiteDB;
using Rebex.SftpServer.Core.Users;
using Rebex.SftpServer.Users;
using Serilog;
using System.Linq;

namespace Rebex.SftpServer.Core.Storage
{
	/// <summary>
	/// Performs database migrations.
	/// </summary>
	public class Migration
	{
		/// <summary>
		/// Collections whose indexes are filtered, named through each store's CollectionName
		/// constant.
		/// </summary>
		private static readonly string[] CollectionsToDropFulltextIndexes = new string[]
		{
			UserRecords.CollectionName,
			StorageLoginTracker.CollectionName,
			StorageUserLocks.CollectionName,
		};

		private readonly LiteDatabase _db;

		private Migration(LiteDatabase db) => _db = db;

		/// <summary>
		/// Perform migration on supplied database.
		/// </summary>
		public static void Migrate(LiteDatabase db)
		{
			new Migration(db).DropFulltextIndexes();
		}

		private void DropFulltextIndexes()
		{
			while (true)
			{
				using (_db.Engine.Locker.Write())
				{
					// The stored user version is only logged here; it is not read to decide
					// whether the drops run.
					Log.Debug("Current database user version is {0}", _db.Engine.UserVersion);

					var dropIndexes = true;
					if (dropIndexes)
						foreach (var collectionName in CollectionsToDropFulltextIndexes)
						{
							var collection = _db.GetCollection(collectionName);
							// Copied with ToArray before any drop, so the loop works on a fixed
							// snapshot while DropIndex changes the collection.
							var indexes = collection.GetIndexes().ToArray();
							// Everything except the userName index on LOWER($.UserName) and the
							// primary _id index is dropped.
							foreach (var indexInfo in indexes.Where(ii =>
								ii.Field != "_id" && (ii.Field != "userName" ||
								ii.Expression != "LOWER($.UserName)")))
							{
								Log.Debug("Dropping index: Field: {Field}; Expression: {Expression}; Collection: {Collection}",
									indexInfo.Field, indexInfo.Expression, collectionName);

								// Indexes are dropped by their field name, not by their
								// expression.
								collection.DropIndex(indexInfo.Field);
							}
						}

					// update user version
					_db.Engine.UserVersion = 1;
				}

				Log.Debug("Database user version updated to {UserVersion}", _db.Engine.UserVersion);
				break;
			}
		}
	}
}
