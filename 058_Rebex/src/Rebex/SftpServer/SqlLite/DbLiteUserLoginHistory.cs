/*
 * Keeps login-history documents keyed by user name in the UserLoginHistory collection, holding the
 * failed login count and the last failed and successful login times. Every lookup goes through the
 * case-insensitive key query from the base class, and SetHistoryOf does a read-modify-write under
 * a lock taken from the factory.
 */
namespace Rebex.SftpServer.SqlLite;

using System;
using LiteDB;
using Rebex.SftpServer.Extensions;
using Rebex.SftpServer.Users;

/// <summary>
/// Handles storage places for login history.
/// </summary>
public partial class DbLiteUserLoginHistory : DbLiteCollectionBase, IUserLoginHistory
{
	internal const string CollectionName = "UserLoginHistory";

	/// <inheritdoc />
	public void RemoveUserHistory(string historyUsername)
	{
  // Looks up the record by the key query and deletes it by its stored document id.
  var existing = this.collection.FindOne(CreateKeyQuery(historyUsername));
  if (existing != null) this.collection.Delete(existing["_id"]);
	}

	/// <inheritdoc />
	public UserLoginHistory GetHistoryOf(string historyUsername)
	{
    var doc = this.collection.FindOne(CreateKeyQuery(historyUsername));
		if (doc != null)
		{
			return HistoryMapper.CreateFromBson(doc);
		}

		// A missing record reads as a fresh history for that name, so callers and the setter below
		// never get null.
		return new UserLoginHistory(historyUsername);
	}

	/// <inheritdoc />
	public UserLoginHistory SetHistoryOf(string historyUsername, Func<UserLoginHistory, UserLoginHistory> setter)
	{
		var getLockControl = this.lockFactory;
    using (getLockControl())
    {
      var oldItem = this.GetHistoryOf(historyUsername);
      var newItem = setter(oldItem);
      if (newItem == null)
      {
        throw new InvalidOperationException();
      }

      // Returning the instance that was passed in counts as no change and skips the write.
      if (!ReferenceEquals(newItem, oldItem))
      {
        var doc = HistoryMapper.CreateBson(newItem);
        var existing = this.collection.FindOne(CreateKeyQuery(historyUsername));
        // Copying the stored _id makes Upsert replace the existing document rather than add a
        // second one for the same user.
        if (existing != null) doc["_id"] = existing["_id"];
        collection.Upsert(doc);
      }

      return newItem;
    }
  }

	private static class HistoryMapper
	{
		public static BsonDocument CreateBson(UserLoginHistory history)
		{
			var doc = new BsonDocument
			{
				["Username"] = history.Username,
				["FailedLoginCount"] = history.FailedLoginCount,
				["LastFailedLogin"] = history.LastFailedLoginUtcInternal.HasValue ? new BsonValue(history.LastFailedLoginUtcInternal.Value) : null,    // store in UTC
				["LastSuccessfulLogin"] = history.LastSuccessfulLoginUtcInternal.HasValue ? new BsonValue(history.LastSuccessfulLoginUtcInternal.Value) : null
			};
			return doc;
		}

		public static UserLoginHistory CreateFromBson(BsonDocument doc)
		{
			var history =
				new UserLoginHistory(doc["Username"].AsString)
				{
					FailedLoginCount = doc["FailedLoginCount"].AsInt32,
					LastFailedLoginUtcInternal = doc["LastFailedLogin"].AsDateTimeNullable(),      // it is in UTC
					LastSuccessfulLoginUtcInternal = doc["LastSuccessfulLogin"].AsDateTimeNullable()
				};
			return history;
		}
	}
}
