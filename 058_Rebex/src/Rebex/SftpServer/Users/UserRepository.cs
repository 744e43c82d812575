/*
 * Owns the LiteDB database for user state. It opens the file, stores enums as integers, and
 * upgrades the schema. It then builds the lock and login-history repositories and a history
 * cleaner that calls RemoveUser. Both repositories share the one database, and Dispose releases
 * it.
 */
using System;
using System.Threading;
using LiteDB;
using Serilog;

namespace Rebex.SftpServer.Users;

public class UserRepository : IDisposable
{
    internal LiteDatabase Database;
    private readonly UserLockRepository userLock;
    private readonly UserLoginHistoryRepository userLoginHistory;

    public UserRepository(string file)
    {
        for (;;)
        {
            // A null file throws ArgumentNullException before any database is opened.
            this.Database = new LiteDatabase(file ?? throw new ArgumentNullException(nameof(file)));
            // Enum members are serialized as their integer value. For example, a member with
            // underlying value 2 is stored as 2 and read back with Enum.ToObject.
            this.Database.Mapper.ResolveMember = (_, _, mapSetting) =>
            {
                if (mapSetting.DataType.IsEnum)
                {
                    mapSetting.Serialize = (e, _) => new BsonValue((int) e);
                    mapSetting.Deserialize = (bson, _) => Enum.ToObject(mapSetting.DataType, bson.AsInt32);
                }
            };
            // The schema upgrade runs before any repository touches the collections.
            SchemaUpgrade.Run(this.Database);

            break;
        }

        // An access failure is logged as fatal and rethrown. Any other failure disposes the
        // database before rethrowing.
        try
        {
            this.userLoginHistory = new UserLoginHistoryRepository(this.Database);
            this.userLock = new UserLockRepository(this.Database);
            this.LoginHistory = new UserLoginHistoryCleaner(this.Database, this.RemoveUser);
        }
        catch (UnauthorizedAccessException ex)
        {
            AppLog.Fatal(ex, "Database '{File}' is not accessible.");
            throw;
        }
        catch
        {
            this.Database.Dispose();
            throw;
        }
    }

    public IUserLoginHistoryReadOnlyRepository LoginHistory { get; }

    public IUserLoginHistoryWritableRepository LoginHistoryWritable => this.userLoginHistory;

    public IUserLockWritableRepository Lock => this.userLock;

    public void Dispose()
    {
        // Swapping in null makes repeated Dispose calls harmless, because only the first call sees
        // the database.
        var database = Interlocked.Exchange(ref this.Database, null);
        database?.Dispose();
    }

    /// <summary>
    /// Deletes both the login history and the lock record for the user. It is handed to the cleaner
    /// as its removal callback.
    /// </summary>
    private void RemoveUser(User user)
    {
        this.userLoginHistory.Remove(user.Username);
        this.userLock.Remove(user.Username);
    }
}
