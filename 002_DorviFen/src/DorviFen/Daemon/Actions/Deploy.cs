/*
 * Gathers the accounts from the remote configuration provider and from the local users manager
 * into one array. It then writes each allow and deny rule of the validation configuration to the
 * debug log before returning that array.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Serilog;
using Rebex.SftpServer.Accounts;
using Rebex.SftpServer.Users;
using Dorvifen.Daemon.Configuration.Managers;

namespace Dorvifen.Daemon.Actions;

public class Deploy
{
    private readonly ValidationManager _validation;
    private readonly UsersManager _users;
    private readonly AccountsConfigurationProvider _configurationProvider;

    /// <summary>
    /// Each dependency is checked for null here, so Execute can use the fields without further
    /// checks.
    /// </summary>
    public Deploy(UsersManager um, AccountsConfigurationProvider ccp, ValidationManager vm)
    {
        _validation = vm ?? throw new ArgumentNullException(nameof(vm));
        _users = um ?? throw new ArgumentNullException(nameof(um));
        _configurationProvider = ccp ?? throw new ArgumentNullException(nameof(ccp));
    }

    public async Task<Account[]> Execute()
    {
        // Remote accounts are awaited and concatenated first, so they come before the local users
        // in the returned array.
        var remote = await _configurationProvider.Provide().ConfigureAwait(false);
        var local = await _users.Provide().ConfigureAwait(false);

        var ret = remote
        .Concat(local)
        .ToArray();

        // The rules are only logged, and they do not filter the returned accounts.
        foreach (var allow in _validation.Configuration.Allow)
        {
            Log.Debug("Allowing {Rule}", allow.ToString());
        }

        foreach (var deny in _validation.Configuration.Deny)
        {
            Log.Debug("Denying {Rule}", deny.ToString());
        }

        return ret;
    }
}
