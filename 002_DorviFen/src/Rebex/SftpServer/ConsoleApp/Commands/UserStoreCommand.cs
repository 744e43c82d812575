// The user verbs that 058's user model carries today (Rebex.SftpServer.Users.User, kept by UserMan in
// an IUserStore): add with a password and a root folder, list and delete. UserCommand beside it is
// written for another user model (HashedPassword, SshPublicKeys, Modules, Shell) that no file of the
// project declares; the update, inspect and key verbs, and add's other options, wait for it.
using System;
using System.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Users;
using ConsoleOutput = zalbenor.Output;
using User = Rebex.SftpServer.Users.User;

namespace Rebex.SftpServer.ConsoleApp.Commands;

public class UserStoreCommand
{
    private const string RootVirtualPath = "/";

    private readonly UserMan _users;

    public UserStoreCommand(UserMan users)
    {
        _users = users ?? throw new ArgumentNullException(nameof(users));
    }

    public void AddUser(UserAddCliOptions cliOptions)
    {
        if (cliOptions.PasswordHash != null || cliOptions.PromptForPassword || cliOptions.WinAccount != null || cliOptions.Keys != null
            || cliOptions.ShellType != null || cliOptions.ShellPath != null)
            throw new NotSupportedException("Only --password, --pass-auth, --root, --access and --read-only can be given to 'user add' in this version.");

        var user = new User(cliOptions.Username.Trim());
        // An empty --password is treated as no password.
        bool hasPassword = !string.IsNullOrEmpty(cliOptions.Password);
        if (hasPassword)
            _users.SetUserPassword(user, cliOptions.Password);
        // Without --pass-auth, password authentication is enabled whenever a password is set.
        user.PasswordAuth = cliOptions.PasswordAuth ?? (hasPassword ? AuthenticationMode.Enabled : AuthenticationMode.Disabled);
        // No keys can be given here, so key authentication stays off unless --key-auth says otherwise.
        user.PublicKeyAuth = cliOptions.KeyAuth ?? AuthenticationMode.Disabled;
        if (cliOptions.RootDirectory != null)
            user.PathMappings.Add(new PathMapping(RootVirtualPath, cliOptions.RootDirectory,
                cliOptions.SetFileAccess ?? (cliOptions.ReadOnly ? FileAccessRights.Read : FileAccessRights.All)));
        else
            // The user is still added.
            ConsoleOutput.Screen.Error("No root directory has been associated with the user. The user will not be able to log in to the server.");
        _users.Add(user);

        ConsoleOutput.Screen.Success("The user " + user.Username + " has been added.");
    }

    public void ListUsers(UserListCliOptions cliOptions)
    {
        foreach (var user in _users.GetUsers().OrderBy(u => u.Username, StringComparer.OrdinalIgnoreCase))
            Console.WriteLine(user.Username);
    }

    public void DeleteUser(UserDeleteCliOptions cliOptions)
    {
        if (_users.RemoveUser(cliOptions.Username))
            ConsoleOutput.Screen.Success("The user " + cliOptions.Username + " has been deleted.");
        else
            ConsoleOutput.Screen.Error("User '" + cliOptions.Username + "' does not exist.");
    }
}
