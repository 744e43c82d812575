/*
 * Keeps one UserLoginHistory record per key in LiteDB. euqno returns the stored record or a new
 * unsaved one for that key, and nvxll runs a read-modify-write inside the vszus scope, rejecting a
 * null result and upserting only when the callback returns a different object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace gseug;

public partial class yvycx : rsnxv<UserLoginHistory>, fmamg
{
    public static yvycx mlbxl(LiteDatabase database)
    {
        yvycx store = new yvycx(database);
        using (store.vszus())
        {
            store.rwutw();
            return store;
        }
    }

    public void bkueu(string clientIp)
    {
        // cogfd passes the removed user's name here, so records are deleted per user.
        sxoor.Delete(new BsonValue(clientIp));
    }

    public UserLoginHistory euqno(string clientIp)
    {
        // Never returns null: a missing record yields a new UserLoginHistory that is saved only if
        // nvxll's callback returns a different object.
        return sxoor.FindOne(rsnxv<UserLoginHistory>.vtrgj(clientIp)) ?? new UserLoginHistory(clientIp);
    }

    public IReadOnlyCollection<UserLoginHistory> lqnzp()
    {
        return sxoor.FindAll().ToArray();
    }

    public UserLoginHistory nvxll(string clientIp, Func<UserLoginHistory, UserLoginHistory> update)
    {
        using (vszus())
        {
            UserLoginHistory current = euqno(clientIp);
            UserLoginHistory userLoginHistory = update(current);
            if (userLoginHistory == null)
            {
                throw new InvalidOperationException();
            }

            if (!ReferenceEquals(userLoginHistory, current))
            {
                sxoor.Upsert(userLoginHistory);
            }

            return userLoginHistory;
        }
    }
}
