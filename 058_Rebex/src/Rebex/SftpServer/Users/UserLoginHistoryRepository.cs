using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using JetBrains.Annotations;
using LiteDB;

namespace Rebex.SftpServer.Users;

/// <summary>
/// LiteDb implementation backed up by LiteDb
/// </summary>
public class UserLoginHistoryRepository : UserRepositoryBase, IUserLoginHistoryWritableRepository
{
    internal const string TableName = "UserLoginHistory";

    public void Remove(string username) => this.Table.Delete(username);

    /// <summary>
    /// Loads and returns a violation registry associated with the specified user.
    /// </summary>
    /// <param name="username">Username identifying a user whose violation has to be returned.</param>
    /// <returns>Instance of <see cref="UserLoginHistory"/>.</returns>
    public UserLoginHistory Read(string username)
    {
        var stored = this.Table.FindOne(UsernameAsQuery(username));

        // A user with no stored row gets a fresh history instead of null, so Update callbacks
        // never receive null.
        return stored != null ? Helper.FromCollection(stored) : new UserLoginHistory(username);
    }

    /// <summary>
    /// Updates a violation registry associated with the specified user.
    /// </summary>
    /// <param name="username">Username identifying a user whose violation has to be updated.</param>
    /// <param name="update">Callback returning updated information</param>
    /// <returns>Instance of the <see cref="UserLoginHistory"/></returns>
    public UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update)
    {
        // Held across the read, the callback and the upsert so that concurrent updates for one
        // user do not overwrite each other.
        using var _ = this.LockControlFactory();

        var currentHistory = this.Read(username);
        // The callback must not return null. A change is only written when a different instance
        // comes back, so mutating the current object and returning it persists nothing.
        var updatedHistory = update(currentHistory) ?? throw new InvalidOperationException();
        if (!ReferenceEquals(updatedHistory, currentHistory))
            this.Table.Upsert(Helper.ToCollection(updatedHistory));
        return updatedHistory;
    }

    private static class Helper
    {
        /// <summary>
        /// The username is the document key, and missing timestamps are stored as BSON null so
        /// NullableDateTime reads them back.
        /// </summary>
        public static BsonDocument ToCollection(UserLoginHistory userHistory) => new()
        {
            ["_id"] = userHistory.Username,
            ["FailedLoginCount"] = userHistory.FailedLoginCount,
            ["LastFailedLogin"] = userHistory.LastFailedLoginUtcInternal is { } en2
                ? en2
                : null,
            ["LastSuccessfulLogin"] = userHistory.LastSuccessfulLoginUtcInternal is { } en
                ? en
                : null
        };

        /// <summary>
        /// Expects all three fields to be present, with FailedLoginCount stored as Int32.
        /// </summary>
        public static UserLoginHistory FromCollection([NotNull] BsonDocument v) => new(v["_id"].AsString)
        {
            FailedLoginCount = v["FailedLoginCount"].AsInt32,
            LastFailedLoginUtcInternal = v["LastFailedLogin"].NullableDateTime(),
            LastSuccessfulLoginUtcInternal = v["LastSuccessfulLogin"].NullableDateTime(),
        };
    }
}
