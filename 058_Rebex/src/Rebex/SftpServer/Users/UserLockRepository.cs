/*
 * Stores per-user lock records in a LiteDB collection, one document per username keyed by _id with
 * an optional Until time. Read returns null when no record exists. Update runs a read-modify-write
 * under the base class lock and converts Until to UTC for storage and back to local time on load.
 */
using System;
using JetBrains.Annotations;
using LiteDB;
using Nito.AsyncEx;

namespace Rebex.SftpServer.Users;

public class UserLockRepository : UserRepositoryBase, IUserLockWritableRepository
{
    internal const string TableName = "UserLocks";

    /// <inheritdoc cref="IUserLockWritableRepository.Read" />
    public UserLock Read(string username)
    {
        var stored = this.Table.FindOne(UsernameAsQuery(username));

        return stored != null
            ? Helper.FromCollection(stored)
            : null;
    }

    /// <inheritdoc />
    public UserLock Update(string username, Func<UserLock, UserLock> update)
    {
        // The lock is held across the read, the callback and the upsert, so concurrent updates
        // cannot interleave.
        using var _ = this.LockControlFactory();

        var currentUserLock = this.Read(username);
        // The callback receives null when the user has no record. Returning null throws.
        var updatedUserLock = update(currentUserLock) ?? throw new InvalidOperationException();

        // Returning the same instance means no change, and the write is skipped.
        if (!ReferenceEquals(updatedUserLock, currentUserLock))
            this.Table.Upsert(Helper.ToCollection(updatedUserLock));

        return updatedUserLock;
    }

    /// <summary>
    /// This deletes by exact _id, whereas Read matches the username case-insensitively.
    /// </summary>
    public void Remove(string username) => this.Table.Delete(username);

    private static class Helper
    {
        /// <summary>
        /// An absent Until is stored as null.
        /// </summary>
        public static BsonDocument ToCollection(UserLock userLock) => new()
        {
            ["_id"] = userLock.Username,
            ["Until"] = userLock.UntilInternal.Map(d => d.ToUniversalTime()) is {} newUntil
                ? newUntil
                : null
        };

        public static UserLock FromCollection(BsonDocument value) => new((string)value["_id"])
        {
            UntilInternal = value["Until"].NullableDateTime().Map(d => d.ToLocalTime())
        };
    }
}
