/*
 * Opens the LiteDB user database file and builds three stores over it: accounts, per-user data and
 * lock records. Deleting an account through the account store also clears that user's data and
 * lock record. The three stores share one database instance, and Dispose closes it at most once.
 */
using System;
using System.Threading;
using LiteDB;

namespace zalbenor;

public class ykpvl : IDisposable {
    internal LiteDatabase umyiw;
    private readonly gtzqv lockStore;
    private readonly zjbfx userDataStore;
    private readonly owcie userStore;

    public ykpvl(string userfileName) {
        umyiw = new LiteDatabase(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));
        // Enum members of mapped types are written as Int32 values and read back with
        // Enum.ToObject.
        umyiw.Mapper.ResolveMember = (type, info, mapper) => {
            if (mapper.DataType.IsEnum) {
                mapper.Serialize = (x, _) => new BsonValue((int)x);
                mapper.Deserialize = (v, _) => Enum.ToObject(mapper.DataType, v.AsInt32);
            }
        };

        uycog.kvsph(umyiw);

        try {
            userDataStore = new zjbfx(umyiw);
            lockStore = new gtzqv(umyiw);
            // The handler runs inside owcie.sezak before the account document is removed.
            userStore = new owcie(umyiw, user => {
                userDataStore.xssvv(user.yyaej);
                lockStore.xdrzh(user.yyaej);
            });
        } catch (UnauthorizedAccessException e) {
            e.juwls("Unable to access user database file. Please ensure the service/application user has read/write access to the config folder and all files within."); throw;
        } catch {
            umyiw.Dispose(); throw;
        }
    }

    public orrrg itlwx => userStore;
    public andfo bnjgc => userDataStore;
    public rnkjg bosbk => lockStore;

    public void Dispose() {
        // Exchange clears the field atomically, so a repeated or concurrent Dispose finds null and
        // does nothing.
        LiteDatabase tmp = Interlocked.Exchange(ref umyiw, null);
        tmp?.Dispose();
    }

}
