/*
 * Opens one LiteDB file and builds the login-history, login-time and user stores on it, exposing
 * them through qxsvu, iyehp and yegst. The user store is given OnUserRemoving, so removing a user
 * through it first deletes that user's login history and login-time entries. If building a store
 * throws, the exception is rethrown; for failures other than UnauthorizedAccessException the
 * database is disposed first.
 */
using System;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Users;

namespace gseug;

public class cogfd : IDisposable
{
    private LiteDatabase database;

    private readonly akfxc loginTimeStore;

    private readonly yvycx loginHistoryStore;

    private readonly nvxda userStore;

    public cogfd(string userfileName)
    {
        database = new LiteDatabase(userfileName ?? throw new ArgumentNullException(kbmjqbdh.okvwp), null);
        // Enum members are mapped to and from their int value, so documents hold numbers instead
        // of enum names.
        database.Mapper.ResolveMember = delegate(Type _, System.Reflection.MemberInfo _, MemberMapper memberMapper)
        {
            if (memberMapper.DataType.IsEnum)
            {
                memberMapper.Serialize = (object o, BsonMapper _) => new BsonValue((int)o);
                memberMapper.Deserialize = (BsonValue bsonValue, BsonMapper _) => Enum.ToObject(memberMapper.DataType, (int)bsonValue);
            }
        };
        try
        {
            loginHistoryStore = yvycx.mlbxl(database);
            loginTimeStore = akfxc.urukh(database);
            userStore = nvxda.iiaxv(database, OnUserRemoving);
        }
        catch (UnauthorizedAccessException ex)
        {
            auwee.xeweb(ex, kbmjqbdh.evxsi, Array.Empty<object>());
            throw;
        }
        catch
        {
            database.Dispose();
            throw;
        }
    }

    public wxmgu qxsvu => userStore;

    public fmamg iyehp => loginHistoryStore;

    public orbuq yegst => loginTimeStore;

    public void Dispose()
    {
        // Exchange swaps in null atomically, so a second or concurrent Dispose gets null and
        // disposes nothing.
        LiteDatabase liteDatabase = Interlocked.Exchange(ref database, null);
        liteDatabase?.Dispose();
    }

    private void OnUserRemoving(suwmv user)
    {
        yvycx historyStore = loginHistoryStore;
        string id = user.gjpvd;
        historyStore.bkueu(id);
        loginTimeStore.ohexs(user.gjpvd);
    }
}
