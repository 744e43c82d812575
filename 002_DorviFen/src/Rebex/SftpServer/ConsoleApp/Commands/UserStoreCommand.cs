// The user verbs that 058's user model carries today (Rebex.SftpServer.Users.User, kept by UserMan in
// an IUserStore): add with a password and a root folder, list, delete, and key add and delete (as
// UserCommand's AddUserKey and DeleteUserKey do them). UserCommand beside it is written for another user
// model (HashedPassword, SshPublicKeys, Modules, Shell) that no file of the project declares; the update
// and inspect verbs, and add's other options, wait for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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

    public void AddUserKey(UserKeyAddCliOptions cliOptions)
    {
        if (!_users.GetUser(cliOptions.Username, out var user))
            throw new ArgumentException($"User '{cliOptions.Username}' does not exist.");

        bool hasFile = !string.IsNullOrWhiteSpace(cliOptions.File);
        bool hasKey = !string.IsNullOrWhiteSpace(cliOptions.Key);
        if (hasFile && hasKey)
            throw new ArgumentException("SSH public key file path cannot be specified together with the public key itself.");
        if (!hasFile && !hasKey)
            throw new ArgumentException("SSH public key file path or public key itself must be specified.");

        // A key given inline is read as one authorized_keys line; a file path of "-" reads authorized_keys
        // text from standard input. A key that can't be loaded throws before anything is changed.
        PublicKeySection[] keysToAdd = hasKey ? PublicKeySection.Load(Encoding.UTF8.GetBytes(cliOptions.Key))
            : cliOptions.File == "-" ? PublicKeySection.Load(Encoding.UTF8.GetBytes(Console.In.ReadToEnd()))
            : PublicKeySection.LoadFromFile(cliOptions.File);
        foreach (var keyToAdd in keysToAdd)
        {
            if (cliOptions.Comment != null)
                keyToAdd.Comment = cliOptions.Comment;
            // A key already stored only takes a new, different comment.
            var keyExisting = user.Keys.FirstOrDefault(key => key.Key == keyToAdd.Key);
            if (keyExisting != null)
            {
                ConsoleOutput.Screen.Warning($"A key '{keyToAdd.Algorithm} {keyToAdd.FingerprintString}' already exists.");
                if (keyToAdd.Comment != null && keyToAdd.Comment != keyExisting.Comment)
                {
                    ConsoleOutput.Screen.Success($"The comment of key '{keyToAdd.Algorithm} {keyToAdd.FingerprintString}' is changed from '{keyExisting.Comment}' to '{keyToAdd.Comment}'.");
                    keyExisting.Comment = keyToAdd.Comment;
                }
            }
            else
            {
                user.Keys = user.Keys.Append(keyToAdd).ToArray();
                ConsoleOutput.Screen.Success($"Key has been added: {keyToAdd.Algorithm} {keyToAdd.FingerprintString}");
            }
        }
        _users.Update(user);
    }

    public void DeleteUserKey(UserKeyDeleteCliOptions cliOptions)
    {
        // Without --force, a user name and at least one filter are both required; --force skips these
        // checks, so with no user name and no filters every key of every user matches.
        if (!cliOptions.Force)
        {
            bool hasCondition = cliOptions.Type != null || cliOptions.Comment != null || cliOptions.Fingerprint != null || cliOptions.FilePath != null;
            if (cliOptions.Username == null)
            {
                if (!hasCondition)
                {
                    ConsoleOutput.Screen.Warning("All public keys of all users can be deleted.");
                    ConsoleOutput.Screen.Info("Use '--force/-f' to proceed operation.");
                    throw new ArgumentException("All public keys of all users are requested to be deleted. This action must be explicitly confirmed using --force.");
                }
                throw new ArgumentException("--user option must be specified when deleting a key that is other than all keys.");
            }
            if (!hasCondition)
                throw new ArgumentException("At least one of --type, --comment, --fingerprint and --file options must be specified. --user option alone is not enough.");
        }

        string fingerprint = cliOptions.Fingerprint;
        if (fingerprint != null)
        {
            // An optional MD5 or SHA256 prefix and a colon, then hex digits, compared as a prefix of the
            // key's (SHA-256) fingerprint.
            var match = Regex.Match(fingerprint, @"^(?:([^:]{2,6}):)?([0-9A-Fa-f]+)$");
            if (!match.Success)
                throw new ArgumentException("Invalid fingerprint format specifed.");
            if (match.Groups[1].Success && match.Groups[1].Value.ToUpperInvariant() is not ("MD5" or "SHA256"))
                throw new ArgumentException("Invalid fingerprint hash algorithm specified.");
            fingerprint = match.Groups[2].Value;
        }

        User[] users;
        if (cliOptions.Username == null)
            users = _users.GetUsers().ToArray();
        else if (_users.GetUser(cliOptions.Username, out var user))
            users = new[] { user };
        else
            throw new ArgumentException($"User '{cliOptions.Username}' does not exist.");

        PublicKeySection[] fileKeys = null;
        if (cliOptions.FilePath != null)
        {
            if (!File.Exists(cliOptions.FilePath))
                throw new ArgumentException($"SSH authorized key file '{cliOptions.FilePath}' does not exist.");
            fileKeys = PublicKeySection.LoadFromFile(cliOptions.FilePath);
        }

        var matches = new List<(User, PublicKeySection)>();
        foreach (var user in users)
        {
            var keys = user.Keys
                .Where(key => cliOptions.Type == null || key.PublicKey.Matches(cliOptions.Type.Value))
                .Where(key => cliOptions.Comment == null || (cliOptions.Comment == string.Empty ? string.IsNullOrEmpty(key.Comment) : key.Comment == cliOptions.Comment))
                .Where(key => fileKeys == null || fileKeys.Any(rec => rec.Key == key.Key))
                .Where(key => fingerprint == null || Convert.ToHexString(key.Fingerprint).StartsWith(fingerprint, StringComparison.OrdinalIgnoreCase));
            matches.AddRange(keys.Select(key => (user, key)));
        }
        // Several matches without --force delete nothing: they are listed and the verb fails.
        if (matches.Count > 1 && !cliOptions.Force)
        {
            ConsoleOutput.Screen.Warning("The following multiple public keys match and will be deleted:");
            foreach (var (user, key) in matches)
                ConsoleOutput.Screen.Warning($"{key.Algorithm} {key.FingerprintString} of user {user.Username}");
            throw new ArgumentException("Multiple public keys match. Refine conditions or use --force to allow batch deletion.");
        }
        if (matches.Count == 0)
            ConsoleOutput.Screen.Warning("Public key not found.");
        foreach (var (user, key) in matches)
        {
            ConsoleOutput.Screen.Info($"Deleted the public key {key.Algorithm} {key.FingerprintString} of user {user.Username}");
            user.Keys = user.Keys.Where(it => !ReferenceEquals(it, key)).ToArray();
            _users.Update(user);
        }
    }

    public void DeleteUser(UserDeleteCliOptions cliOptions)
    {
        if (_users.RemoveUser(cliOptions.Username))
            ConsoleOutput.Screen.Success("The user " + cliOptions.Username + " has been deleted.");
        else
            ConsoleOutput.Screen.Error("User '" + cliOptions.Username + "' does not exist.");
    }
}
