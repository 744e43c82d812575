// The user verbs on 058's user model (Rebex.SftpServer.Users.User, kept by UserMan in an IUserStore):
// add with a password and a root folder, list, delete, update, inspect, and key add and delete, as
// UserCommand's verbs do them. UserCommand beside it is written for another user model (HashedPassword,
// SshPublicKeys, Modules, Shell, Note, Ftp) that no file of the project declares; the options of that model's
// fields wait for it. Locks go through the server's lockout service (058's LockoutService), as UserCommand's
// go through its users manager; the web admin role is the one the web admin's sign-in requires.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Users;
using ConsoleOutput = zalbenor.Output;
using DurationParser = pzply.DurationParser;
using User = Rebex.SftpServer.Users.User;

namespace Rebex.SftpServer.ConsoleApp.Commands;

public class UserStoreCommand
{
    private const string RootVirtualPath = "/";

    /// <summary>
    /// The administrator role of the web admin (003's AuthController signs in only the users who hold it).
    /// </summary>
    private const string WebAdminRole = "webadmin";

    private readonly UserMan _users;
    private readonly ILockoutService _lockouts;

    public UserStoreCommand(UserMan users, ILockoutService lockouts)
    {
        _users = users ?? throw new ArgumentNullException(nameof(users));
        _lockouts = lockouts ?? throw new ArgumentNullException(nameof(lockouts));
    }

    public void AddUser(UserAddCliOptions cliOptions)
    {
        if (cliOptions.PasswordHash != null || cliOptions.PromptForPassword || cliOptions.WinAccount != null || cliOptions.Keys != null
            || cliOptions.ShellType != null || cliOptions.ShellPath != null)
            throw new NotSupportedException("Only --password, --pass-auth, --root, --access, --read-only and --webadmin can be given to 'user add' in this version.");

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
        if (cliOptions.WebAdmin == true)
            user.Roles.Add(WebAdminRole);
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

    public void InspectUser(UserInspectCliOptions cliOptions)
    {
        if (!_users.GetUser(cliOptions.Username, out var user))
            // The message of UserErrors.ThrowUserNotFoundException (058 Shared/ManagementCliVerbs.cs, left out).
            throw new KeyNotFoundException("User " + cliOptions.Username + " was not found.");

        // The JSON of dorvifen.JmesPathFunctions.GetUserInfo, with the fields that 058's user holds.
        bool local = user.PasswordAuthMode == PasswordAuthMode.Local;
        var keys = new JsonArray();
        foreach (var key in user.Keys)
            keys.Add(new JsonObject { ["name"] = key.Algorithm, ["comment"] = key.Comment, ["fingerprint"] = key.FingerprintString });
        var mappings = new JsonArray();
        foreach (var mapping in user.PathMappings)
        {
            var access = new JsonArray();
            // When All is set, only "all" is listed instead of each right.
            foreach (var right in mapping.FileAccess == FileAccessRights.All ? new[] { FileAccessRights.All } : new[] { FileAccessRights.Read, FileAccessRights.Write, FileAccessRights.Delete, FileAccessRights.List })
                if (mapping.FileAccess.HasFlag(right))
                    access.Add(right.ToString().ToLowerInvariant());
            mappings.Add(new JsonObject { ["virtualPath"] = mapping.VirtualPath, ["physicalPath"] = mapping.PhysicalPath, ["fileAccessNum"] = (int)mapping.FileAccess, ["fileAccess"] = access });
        }
        var json = new JsonObject
        {
            ["name"] = user.Username,
            ["authMethods"] = new JsonArray(
                new JsonObject { ["type"] = "password", ["authentication"] = CamelCase(local ? user.PasswordAuth : AuthenticationMode.Disabled), ["hasPassword"] = user.HasPasswordSet, ["hashAlgorithm"] = user.HasPasswordSet ? user.HashAlgorithm.ToString() : null },
                new JsonObject { ["type"] = "external", ["authentication"] = CamelCase(local ? AuthenticationMode.Disabled : user.PasswordAuth), ["mode"] = CamelCase(local ? PasswordAuthMode.WindowsNetwork : user.PasswordAuthMode), ["account"] = user.WindowsAccount },
                new JsonObject { ["type"] = "publicKey", ["authentication"] = CamelCase(user.PublicKeyAuth), ["keys"] = keys }),
            ["windows"] = new JsonObject { ["account"] = user.WindowsAccount, ["impersonate"] = user.Impersonate },
            ["pathMappings"] = mappings,
            ["roles"] = new JsonArray(user.Roles.Select(role => (JsonNode)role).ToArray()),
            // The lock of an administrator or of failed logons: until when (UTC; null: until unlocked).
            ["lockout"] = _lockouts.GetLockoutState(user.Username) is { } lockout
                ? new JsonObject { ["until"] = lockout.LockedUntil?.ToString("u"), ["failedLogins"] = lockout.FailedLogins }
                : null,
        };
        string text = json.ToJsonString(new System.Text.Json.JsonSerializerOptions { WriteIndented = true });
        if (cliOptions.Query != null)
        {
            try
            {
                text = new DevLab.JmesPath.JmesPath().Transform(text, cliOptions.Query);
            }
            catch (Exception ex) when (ex.Message.Contains("Unexpected"))
            {
                throw new ArgumentException("Invalid query: " + ex.Message + ".", ex);
            }
        }
        Console.WriteLine(text);

        static string CamelCase(Enum value)
        {
            string name = value.ToString();
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }
    }

    public void UpdateUser(UserUpdateCliOptions cliOptions)
    {
        if (!_users.GetUser(cliOptions.Username, out var user))
            throw new KeyNotFoundException($"User '{cliOptions.Username}' does not exist.");

        // The user of 058 holds no shell, note or FTP switch; no password prompt stands in 058.
        if (cliOptions.ShellType != null || cliOptions.ShellPath != null
            || cliOptions.ShellHomeDirectory != null || cliOptions.Note != null || cliOptions.Ftp != null || cliOptions.PromptForPassword)
            throw new NotSupportedException("--shell-type, --shell, --shell-home, --note, --ftp and --requestpwd cannot be given to 'user update' in this version.");
        // --unlock with any --lock form is rejected before any change is made.
        if (cliOptions.Unlock == true && cliOptions.Lock.IsPresent)
            throw new ArgumentException("You cannot use --unlock and --lock options simultaneously.");
        DateTime? lockedUntil = null;
        // No argument or a blank one locks with no end time.
        if (cliOptions.Lock.HasValue && !string.IsNullOrWhiteSpace(cliOptions.Lock.ValueOrDefault))
        {
            DateTime now = DateTime.UtcNow;
            lockedUntil = now + DurationParser.ParseDuration(cliOptions.Lock.ValueOrDefault, now);
        }

        // These checks run before any field is changed, so a conflicting combination leaves the user
        // untouched. 058's validator takes impersonation only with password authentication Required.
        if (cliOptions.Impersonate == true)
        {
            if (!OperatingSystem.IsWindows())
                throw new ArgumentException(NotSupportedOnCurrentPlatform("--impersonate"));
            if (cliOptions.RemoveWindowsAccount) throw new ArgumentException("--remove-win-account option cannot set together with '--impersonate true' option.");
            if (cliOptions.PasswordAuth is not AuthenticationMode.Required and not null) throw new ArgumentException("When --impersonate option is being used, --pass-auth option must be either unspecified or set to 'both'.");
            if (cliOptions.Password != null) throw new ArgumentException("Password cannot be specified when --impersonate option is being used.");
            if (cliOptions.PasswordAuthMode == PasswordAuthMode.Local) throw new ArgumentException("When --impersonate option is being used, --win-account option must be at least specified and --pass-auth option cannot be set to 'plain'.");
        }

        // An empty --password value is treated the same as --remove-password.
        if (cliOptions.RemovePassword || cliOptions.Password == "")
        {
            if (user.HasPasswordSet)
            {
                Report("Password has been removed.");
                user.RemovePassword();
            }
            // Disabling password authentication only applies in the local mode; the Windows modes do
            // not depend on the stored hash.
            if (user.PasswordAuthMode == PasswordAuthMode.Local && user.PasswordAuth != AuthenticationMode.Disabled)
            {
                user.PasswordAuth = AuthenticationMode.Disabled;
                Report("Password authentication has been disabled.");
            }
        }
        else if (cliOptions.Password != null)
        {
            _users.SetUserPassword(user, cliOptions.Password);
            Report("Password has been changed.");
        }
        if (cliOptions.PasswordAuth != null)
            user.PasswordAuth = cliOptions.PasswordAuth.Value;
        if (cliOptions.PasswordAuthMode != null)
        {
            user.PasswordAuthMode = cliOptions.PasswordAuthMode.Value;
            if (cliOptions.PasswordAuthMode is not PasswordAuthMode.Local && !OperatingSystem.IsWindows())
                throw new ArgumentException(NotSupportedOnCurrentPlatform("--pass-match"));
        }
        if (!string.IsNullOrWhiteSpace(cliOptions.WindowsAccount))
        {
            if (!OperatingSystem.IsWindows())
                throw new ArgumentException(NotSupportedOnCurrentPlatform("--win-account"));
            var name = cliOptions.WindowsAccount.Trim();
            var err = User.ValidateWinAccount(name);
            if (err != null) throw new ArgumentException(err);
            if (cliOptions.PasswordAuthMode == null)
                user.PasswordAuthMode = PasswordAuthMode.WindowsNetwork;
            // Binding a Windows account turns password authentication on when it was off and --pass-auth
            // was not given, since the Windows account then supplies the password.
            if (cliOptions.PasswordAuth == null && user.PasswordAuth == AuthenticationMode.Disabled)
                user.PasswordAuth = AuthenticationMode.Required;
            user.WindowsAccount = name;
            if (user.PasswordAuth == AuthenticationMode.Required)
                user.Impersonate = cliOptions.Impersonate ?? true;
        }
        if (cliOptions.RemoveWindowsAccount)
        {
            user.WindowsAccount = null;
            user.Impersonate = false;
        }
        if (cliOptions.Impersonate == false)
            user.Impersonate = false;
        else if (cliOptions.Impersonate == true)
        {
            if (user.WindowsAccount == null) throw new ArgumentException("--win-account option is mandatory when --impersonate option is being set to 'true'.");
            if (user.PasswordAuthMode == PasswordAuthMode.Local) throw new ArgumentException("--pass-auth option cannot be set to 'plain' when --impersonate option is being set to 'true'.");
            if (!user.Impersonate)
            {
                // The summary describes the state before impersonation is switched on.
                bool windowsMode = PasswordAuthModeHelpers.IsCredentialsSpecified(user.PasswordAuthMode);
                if (user.PasswordAuth == AuthenticationMode.Required)
                    ConsoleOutput.Screen.Info(windowsMode
                        ? $"The user '{user.WindowsAccount}' can be used for login through password authentication with impersonation / host key authentication / public key authentication without impersonation."
                        : $"The user '{user.WindowsAccount}' can be used for login through host key authentication / public key authentication without impersonation");
                else
                    ConsoleOutput.Screen.Info(windowsMode
                        ? $"The user '{user.WindowsAccount}' can be used for login through public key authentication without impersonation"
                        : $"The user '{user.WindowsAccount}' can be used for login through host key authentication without impersonation");
            }
            user.Impersonate = true;
            user.PasswordAuth = AuthenticationMode.Required;
        }

        bool publicKeyRemoved = false, publicKeyAdded = false;
        if (cliOptions.RemoveKeys != null && cliOptions.RemoveKeys.Any())
        {
            // Each key is removed if any spec matches it: "all", a fingerprint prefix, or an algorithm name.
            var keysRemoved = user.Keys.Where(key => cliOptions.RemoveKeys.Any(spec => KeyMatchesSpec(key, spec))).ToArray();
            foreach (var key in keysRemoved) ReportKeyOperation(key, str => "Removing: " + str);
            publicKeyRemoved |= keysRemoved.Length != 0;
            user.Keys = user.Keys.Except(keysRemoved).ToArray();
        }
        if (cliOptions.SetKeys != null && cliOptions.SetKeys.Any())
        {
            // --set-keys makes the final list equal the given set: matching keys are kept as they are,
            // the rest are removed, and only new keys are appended.
            var keysSettings = LoadKeys(cliOptions.SetKeys);
            var keysKept = user.Keys.Where(key => keysSettings.Any(k => k.Key == key.Key)).ToArray();
            var keysRemoved = user.Keys.Except(keysKept).ToArray();
            var keysAdded = keysSettings.Where(key => !keysKept.Any(k => k.Key == key.Key)).ToArray();
            foreach (var key in keysKept) ReportKeyOperation(key, str => "Keeping: " + str + " (already present)");
            foreach (var key in keysRemoved) ReportKeyOperation(key, str => "Removing (not in the set): " + str);
            foreach (var key in keysAdded) ReportKeyOperation(key, str => "Adding: " + str);
            publicKeyRemoved |= keysRemoved.Length != 0;
            user.Keys = user.Keys.Except(keysRemoved).Concat(keysAdded).ToArray();
            if (keysAdded.Length != 0) publicKeyAdded = true;
        }
        if (cliOptions.AddKeys != null && cliOptions.AddKeys.Any())
        {
            var keys = LoadKeys(cliOptions.AddKeys);
            var keysToBeAdded = keys.Where(key => !user.Keys.Any(k => k.Key == key.Key)).ToArray();
            foreach (var key in keysToBeAdded) ReportKeyOperation(key, str => "Adding: " + str);
            foreach (var key in keys.Except(keysToBeAdded)) ReportKeyOperation(key, str => "Keeping: " + str + " (already present)");
            if (keysToBeAdded.Length != 0) publicKeyAdded = true;
            user.Keys = user.Keys.Concat(keysToBeAdded).ToArray();
        }

        // Adding keys enables key authentication only when it was off and --key-auth was not given; an
        // explicit --key-auth is applied after it, so it always wins.
        if (publicKeyAdded && cliOptions.KeyAuth == null && user.PublicKeyAuth == AuthenticationMode.Disabled)
            user.PublicKeyAuth = AuthenticationMode.Enabled;
        if (cliOptions.KeyAuth.HasValue)
            user.PublicKeyAuth = cliOptions.KeyAuth.Value;
        if (user.Keys.Length == 0)
        {
            if (cliOptions.KeyAuth != null)
            {
                if (cliOptions.KeyAuth != AuthenticationMode.Disabled)
                    ConsoleOutput.Screen.Warning($"Public key authentication option will be inactive soon because the user has no public key. --key-auth option for the user will be remembered as '{cliOptions.KeyAuth.Value.ToString().ToLowerInvariant()}'.");
            }
            else if (publicKeyRemoved && user.PublicKeyAuth == AuthenticationMode.Enabled)
                ConsoleOutput.Screen.Error("Both public key and password authentications become unavailable.");
            // A stored password or a Windows account can still sign in.
            else if (publicKeyRemoved && user.PublicKeyAuth == AuthenticationMode.Required && !user.HasPasswordSet && user.WindowsAccount == null)
                ConsoleOutput.Screen.Warning("Both public key and password authentications become unavailable.");
        }

        if (cliOptions.PasswordAuth is not null and not AuthenticationMode.Disabled)
        {
            // Enabling password authentication needs a password source: a Windows account for the Windows
            // modes, or a stored hash for the local mode.
            if (PasswordAuthModeHelpers.IsCredentialsSpecified(user.PasswordAuthMode) && user.WindowsAccount == null
                || user.PasswordAuthMode == PasswordAuthMode.Local && !user.HasPasswordSet)
                throw new ArgumentException("You have requested to enable password authentication but do not have any password in store.");
        }

        if (cliOptions.WebAdmin == true && !user.Roles.Contains(WebAdminRole))
        {
            Report($"Role '{WebAdminRole}' has been added.");
            user.Roles.Add(WebAdminRole);
        }
        else if (cliOptions.WebAdmin == false && user.Roles.Remove(WebAdminRole))
            Report($"Role '{WebAdminRole}' has been removed.");

        _users.Update(user);

        // Lock changes go through the lockout service, after the user's own fields are saved.
        if (cliOptions.Unlock == true)
        {
            // The previous state is read before unlocking to report whether the user was locked at all.
            bool wasLocked = _lockouts.IsLockedOut(user.Username);
            _lockouts.UnlockUser(user.Username);
            ConsoleOutput.Screen.Info(wasLocked ? "The user '" + user.Username + "' has been unlocked." : "The user '" + user.Username + "' was not locked.");
        }
        else if (cliOptions.Lock.IsPresent)
        {
            bool wasLocked = _lockouts.IsLockedOut(user.Username);
            _lockouts.SetLockoutEnd(user.Username, lockedUntil);
            ConsoleOutput.Screen.Info(wasLocked ? "User '" + user.Username + "' was already locked. The lock has been renewed."
                : "User '" + user.Username + "' has been locked" + (lockedUntil.HasValue ? $" until {lockedUntil.Value:u}." : "."));
        }

        // The OpenSSH restart notice applies only outside Windows and only to users of a system account.
        if (!OperatingSystem.IsWindows() && user.WindowsAccount != null)
            ConsoleOutput.Screen.Warning("Warning: You must restart the OpenSSH service to reflect the change.");

        void Report(string message) => ConsoleOutput.Screen.Info("User '" + cliOptions.Username + "': " + message);

        void ReportKeyOperation(PublicKeySection key, Func<string, string> noteFunc) => Report(noteFunc($"{key.Algorithm} {key.FingerprintString}"));
    }

    private static string NotSupportedOnCurrentPlatform(string option) => "The " + option + " option is not supported on the current platform.";

    /// <summary>
    /// Each argument is read as a file when such a file exists, otherwise as authorized_keys text. All
    /// failures are printed first, then the first one is thrown, so no key is returned when any fails.
    /// </summary>
    private static PublicKeySection[] LoadKeys(IEnumerable<string> paths)
    {
        var keys = new List<PublicKeySection>();
        var exceptions = new List<Exception>();
        foreach (var path in paths)
        {
            try
            {
                keys.AddRange(File.Exists(path) ? PublicKeySection.LoadFromFile(path) : PublicKeySection.Load(Encoding.UTF8.GetBytes(path)));
            }
            catch (Exception e)
            {
                exceptions.Add(e);
            }
        }
        if (exceptions.Count > 0)
        {
            foreach (var e in exceptions)
                ConsoleOutput.Screen.Error(e.Message);
            throw exceptions[0];
        }
        return keys.ToArray();
    }

    /// <summary>
    /// "all" matches every key; a spec is tried as a fingerprint prefix before it is tried as an algorithm name.
    /// </summary>
    private static bool KeyMatchesSpec(PublicKeySection key, string spec)
    {
        if (spec == "all")
            return true;
        if (key.FingerprintString.StartsWith(spec))
            return true;
        return Enum.TryParse<SshPublicKeyAlgorithm>(spec, true, out var type) && key.PublicKey.Matches(type);
    }

    public void DeleteUser(UserDeleteCliOptions cliOptions)
    {
        if (_users.RemoveUser(cliOptions.Username))
            ConsoleOutput.Screen.Success("The user " + cliOptions.Username + " has been deleted.");
        else
            ConsoleOutput.Screen.Error("User '" + cliOptions.Username + "' does not exist.");
    }
}
