/*
 * Pairs a username with an optional expiry; IsValid treats no timeout as never expiring and
 * compares with local time.
 */
using System;

namespace DorviFen.Interactive.Util;

public class UserSecrets(string username)
{
    public string Username
    {
        get;
        set;
    } = username;

    public DateTime? SecretsTimeout
    {
        get;
        set;
    }

    public bool IsValid()
    {
        return SecretsTimeout.GetValueOrDefault(DateTime.MaxValue) > DateTime.Now;
    }
}
