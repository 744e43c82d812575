/*
 * Per-address ban list contract: it counts failures and successes, bans until an optional time,
 * unbans, forgets an address and looks up a nullable ban record.
 */
using System;

namespace Rebex.SftpServer.Core;

public interface IClientBanList
{
    int GetFailureCount(string address);

    bool IsBanned(string address);

    void Ban(string address, DateTime? until);

    void RegisterFailure(string address);

    void RegisterSuccess(string address);

    void Unban(string address);

    void Forget(string address);

    BanRecord? Find(string address);
}
