/*
 * Opens the LiteDB user database, sets enum mapping, migrates it, and then builds the user, lock
 * and login history stores on that one shared connection, exposing them through interfaces.
 * Deleting a user through the user store calls OnUserDeleted, which removes that user's login
 * history and lock record.
 */
using System;
using DLiteDB = LiteDB.LiteDatabase;
using Rebex.SftpServer.Users;
using System.Threading;
using LiteDB;

namespace ojxzz;

public class ytzzk : IDisposable
{
    internal DLiteDB? lefsz;

    private readonly lkvhn userLocks;
    private readonly comcq loginHistory;
    private readonly jvcaa users;

    public ytzzk(string userfileName)// throws UnauthorizedAccessException
    {
        lefsz = new DLiteDB(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));

        #region type mapper

        lefsz.Mapper.ResolveMember = (type, member, mapping) =>
        {
            if (mapping.DataType.IsEnum)
            {
                // since enums (default) get serialized as strings and we want to avoid filter/sort issues during rename
                mapping.Serialize = static (obj, _) => new BsonValue((int)obj);
                // Captures mapping, so each enum member is converted back to its own declared
                // type.
                mapping.Deserialize = (bson, _) => Enum.ToObject(mapping.DataType, (int)bson);
            }
        };

        #endregion

        // Migration runs before any store is created, so the stores start on the migrated index
        // layout.
        mewdc.qfecw(lefsz);

        try
        {
            loginHistory = new comcq(lefsz);
            userLocks = new lkvhn(lefsz);
            users = new jvcaa(lefsz, OnUserDeleted);
        }
        catch (UnauthorizedAccessException e)
        {
            hdioo.dfxfy(e, "Unable to access user database file. Please ensure the service/application user has read/write access to the config folder and all files within.");
            throw;
        }
        catch
        {
            // Any other failure disposes the opened database before rethrowing.
            lefsz.Dispose();
            throw;
        }
    }

    public qihmm bimeq => users;

    public zenss pywlc => loginHistory;

    public dzwgr ifxri => userLocks;

    /// <inheritdoc />
    public void Dispose()
    {
        // Exchange lets only one call get the database, so it is disposed once even if Dispose
        // runs repeatedly or on several threads.
        var db = Interlocked.Exchange(ref lefsz, null);
        db?.Dispose();
    }

    private void OnUserDeleted(pnmbt user)
    {
        // Runs inside jvcaa's lock, before the user document is deleted.
        loginHistory.qfxds(user.dwuij);
        userLocks.ghofn(user.dwuij);
    }
}
