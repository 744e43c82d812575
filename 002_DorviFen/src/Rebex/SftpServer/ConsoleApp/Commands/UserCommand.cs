/*
 * Implements the user subcommands of the console app: add, key add and delete, list, inspect,
 * delete, update, and lock or unlock. Each public method first checks that the option combinations
 * are valid, throwing ArgumentException through the Exceptions helpers. It then builds a User, or
 * fetches one from the configuration manager, changes it, and passes it back through AddUser or
 * UpdateUser. Lock state is kept by the users manager, not on the User record. The add and update
 * commands share helpers that load and match SSH keys. Spectre markup is escaped where user text
 * goes into console messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Directories;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Spectre.Console;

namespace Rebex.SftpServer.ConsoleApp.Commands;

/// <summary>
/// Stateless apart from its injected dependencies, so each command method works only on the options
/// passed to it and on what the configuration manager returns.
/// </summary>
public class UserCommand
{
    /// <summary>
    /// AddUser compares a parsed password hash's algorithm with this value. A matching hash is
    /// still stored on the user, but a warning is printed.
    /// </summary>
    private const HashingAlgorithmId UnsupportedHashingAlgorithm = (HashingAlgorithmId)7;

    private readonly IConfigurationManager _configurationManager;
    /// <summary>
    /// Invoked only in AddUser when a root directory is given, to find out which file system the
    /// server uses.
    /// </summary>
    private readonly Func<ServerApplication> _serverApplicationFactory;
    private readonly IUsersManager _usersManager;
    private readonly IEnvironmentService _environmentService;

    /// <summary>
    /// All four dependencies are required, and a null one fails at construction rather than on
    /// first use.
    /// </summary>
    public UserCommand(IConfigurationManager configurationManager, Func<ServerApplication> serverApplicationFactory, IUsersManager usersManager, IEnvironmentService environmentService)
    {
        _environmentService = environmentService ?? throw new ArgumentNullException(nameof(environmentService));
        _serverApplicationFactory = serverApplicationFactory ?? throw new ArgumentNullException(nameof(serverApplicationFactory));
        _configurationManager = configurationManager ?? throw new ArgumentNullException(nameof(configurationManager));
        _usersManager = usersManager ?? throw new ArgumentNullException(nameof(usersManager));
    }

    /// <summary>
    /// Validates in stages: conflicting password sources first, then the Windows account and
    /// impersonation rules, then the hash format. Only after that is the User built. The new user
    /// reaches the configuration manager only at the end, through AddUser. A missing root directory
    /// or shell path is reported but does not stop the add.
    /// </summary>
    public void AddUser(UserAddCliOptions cliOptions)
    {
        // Surrounding whitespace is dropped, so " bob " is stored as "bob".
        var username = cliOptions.Username.Trim();
        var promptForPassword = cliOptions.PromptForPassword;
        // These checks allow at most one password source: a literal password, a prompt, or a hash.
        if (cliOptions.Password != null && promptForPassword)
            throw Exceptions.Expected(new ArgumentException($"--password and --{CliArguments.PromptForPassword.Name} options cannot be used together."));
        if (cliOptions.Password != null && cliOptions.PasswordHash != null)
            throw Exceptions.Expected(new ArgumentException("--password and --password-hash options cannot be used together."));
        if (cliOptions.PromptForPassword && cliOptions.PasswordHash != null)
            throw Exceptions.Expected(new ArgumentException($"--password-hash and --{CliArguments.PromptForPassword.Name} options cannot be used together."));
        // A Windows account excludes every password source, so later in this method the password
        // branch and the Windows-account branch never both run.
        if ((cliOptions.PromptForPassword || cliOptions.Password != null || cliOptions.PasswordHash != null) && cliOptions.WinAccount != null)
            throw Exceptions.Expected(new ArgumentException("--win-account option cannot be specified together with --password, --password-hash or --requestpwd option."));
        // Password authentication enabled explicitly needs a password, a password hash or a Windows
        // account.
        if (cliOptions is { PromptForPassword: false, Password: null, PasswordHash: null, PasswordAuth: not AuthenticationMode.None and not null, WinAccount: null })
            throw Exceptions.Expected(new ArgumentException("The password is mandatory when password authentication is enabled."));
        // Impersonation requires a Windows account, and a pass-auth value that is either Both or
        // not given.
        if (cliOptions.Impersonate == true)
        {
            if (cliOptions.WinAccount == null)
                throw Exceptions.Expected(new ArgumentException("--win-account option is mandatory when --impersonate option is used."));
            if (cliOptions.PasswordAuth is not AuthenticationMode.Both and not null)
                throw Exceptions.Expected(new ArgumentException("--pass-auth option must be in 'both' mode when --impersonate option is used."));
        }
        // With a Windows account and an explicit pass-auth other than Both, the impersonate option
        // must be given explicitly.
        if (cliOptions.WinAccount != null && cliOptions is { Impersonate: null, PasswordAuth: not AuthenticationMode.Both and not null })
            throw Exceptions.Expected(new ArgumentException("--impersonate option must be either set to 'true' or 'false' when --pass-auth option is 'both'."));

        HashedPassword? passwordHash = null;
        if (cliOptions.PasswordHash != null)
        {
            // Deserialize returns an error text on failure and null on success. On success,
            // passwordHash is set through the out parameter.
            var error = HashedPasswordSerializer.Deserialize(cliOptions.PasswordHash, out passwordHash);
            if (error != null)
                throw Exceptions.Expected(new ArgumentException("--pwdhash option failed to parse: " + error));
        }
        // An empty --password counts as no password. For example, --password "" with no other
        // source leaves hasPassword false, and PasswordAuth then defaults to None.
        string password = (string.IsNullOrEmpty(cliOptions.Password)) ? null : cliOptions.Password;
        if (cliOptions.PromptForPassword)
        {
            // The prompt replaces the option value. The validation above has already ruled out
            // using a prompt together with --password.
            password = PasswordPrompt.Read(false, "Password: ", "Confirm password: ", "The passwords do not match.");
        }
        // Captured before the user exists, and used below to switch the user to Plain password
        // matching.
        bool hasPassword = password != null || passwordHash != null;

        var user = new User(username);

        if (password != null)
        {
            // The plain text is passed to the configuration manager instead of being assigned to
            // the user object here.
            _configurationManager.SetPassword(user, password);
        }
        if (passwordHash != null)
        {
            user.PasswordHash = passwordHash;
            if (passwordHash.Algorithm == UnsupportedHashingAlgorithm)
                CliApp.Console.Warning($"The --pwdhash option cannot accept password hashed by an unknown algorithm. --pwdhash option will be ignored at every password authentication. (alg=0x7 at pwd_digest)");
            // Salt length sets the warning: 0 bytes gives the no-salt warning, 1 to 7 bytes gives
            // the small-salt warning, and 8 or more gives none.
            if (passwordHash.Salt.Length == 0)
                CliApp.Console.Warning("The --pwdhash option accftp_check_digest password hashed without salt. This is a security risk.");
            else if (passwordHash.Salt.Length < 8)
                CliApp.Console.Warning("The --pwdhash option accftp_check_digest password hashed with small salt size. Size of lenth 8 or more is recommended.");
        }
        if (hasPassword)
        {
            if (cliOptions.PasswordAuth is AuthenticationMode.None)
                CliApp.Console.Warning("The --password option is being used but the --pass-auth option is set to 'none'. Password authentication will be inactive.");
            // Runs only without a Windows account, because of the exclusion check above.
            user.PasswordAuthMode = PasswordAuthMode.Plain;
        }
        if (cliOptions.WinAccount != null)
        {
            user.WindowsAccount = cliOptions.WinAccount;
            // Each unset option gets a default here: Windows password matching, impersonation on,
            // and password auth Both.
            user.PasswordAuthMode = cliOptions.PasswordAuthMode ?? PasswordAuthMode.Windows;
            user.Impersonate = cliOptions.Impersonate ?? true;
            user.PasswordAuth = cliOptions.PasswordAuth ?? AuthenticationMode.Both;
        }
        // Each --key argument may be a file path or literal key text; see _LoadSshPublicKeys.
        // Without any --key the user gets an empty array.
        user.SshPublicKeys = cliOptions.Keys == null ? Array.Empty<SshPublicKey>() : _LoadSshPublicKeys(cliOptions.Keys).ToArray();
        if (user.SshPublicKeys.Length > 0)
        {
            if (cliOptions.KeyAuth is AuthenticationMode.None)
                CliApp.Console.Warning("The --key option is being used but the --key-auth option is set to 'none'. Public key authentication will be inactive.");
        }
        else
        {
            // Enabling key auth without any key is rejected. Setting key auth to 'none' without
            // keys is allowed.
            if (cliOptions.KeyAuth is not null and not AuthenticationMode.None)
            {
                throw Exceptions.Expected(new ArgumentException("--key-auth option is set but there is no --key option. Neither username nor public key authentication can be used."));
            }
        }

        // This is the PasswordAuth value that remains on the user. An explicit option wins;
        // otherwise any credential source (password, hash or Windows account) gives Both, and none
        // gives None. Example: an add with only --key ends with PasswordAuth None.
        user.PasswordAuth = cliOptions.PasswordAuth ?? ((password != null || cliOptions.PasswordHash != null || cliOptions.WinAccount != null) ? AuthenticationMode.Both : AuthenticationMode.None);
        // Same rule for key auth: an explicit value wins, otherwise Both when at least one key was
        // loaded and None when there are none.
        user.KeyAuth = cliOptions.KeyAuth ?? ((user.SshPublicKeys.Length != 0) ? AuthenticationMode.Both : AuthenticationMode.None);

        if (cliOptions.WebAdmin == true)
            user.Modules = user.Modules.TryAdd(RuntimeConfig.ModuleIdAdmin);

        if (cliOptions.RootDirectory != null)
        {
            // Maps the virtual root to the given directory. FileAccess comes from SetFileAccess
            // when set, otherwise Read for --read-only and All without it.
            var path = new RuntimeConfig.PathMapping(RuntimeConfig.RootVirtualPath, cliOptions.RootDirectory, FileAccessRights.All)
            {
#pragma warning disable CS0618 // Obsolete
                FileAccess = cliOptions.SetFileAccess ?? (cliOptions.ReadOnly ? FileAccessRights.Read : FileAccessRights.All)
#pragma warning restore CS0618 // Obsolete
            };
            // Operating-system permissions are applied only when the server's file system is a
            // LocalFileSystem, using its RootPath together with the mapping's physical path.
            if (_serverApplicationFactory().FileSystem is LocalFileSystem localFileSystem)
            {
                FilePermissionsHelper.SetAccessRights(localFileSystem.RootPath, path.PhysicalPath, path.FileAccess);
            }
            user.PathMappings = user.PathMappings.TryAdd(path);
        }
        else
        {
            // Printed as an error, but the user is still added without any path mapping.
            CliApp.Console.Error("No root directory has been associated with the user. The user will not be able to log in to the server.");
        }
        user.Shell.Type = cliOptions.ShellType;
        // Normalized shell paths are stored even when they do not exist on disk; a missing one
        // only produces an error message.
        var shellHomeDirectory = ShellPaths.Normalize(cliOptions.ShellHomeDirectory);
        user.Shell.HomeDirectory = shellHomeDirectory;
        if (shellHomeDirectory != null && !Directory.Exists(shellHomeDirectory))
            CliApp.Console.Error($"--shell-home option: The specified directory '{shellHomeDirectory.EscapeMarkup()}' does not exist.");
        var shellPath = ShellPaths.Normalize(cliOptions.ShellPath);
        user.Shell.Path = shellPath;
        if (shellPath != null && !File.Exists(shellPath))
            CliApp.Console.Error($"--shell option: The specified file '{shellPath.EscapeMarkup()}' does not exist.");
        // A note that is empty or only whitespace is not stored.
        if (!string.IsNullOrWhiteSpace(cliOptions.Note))
        {
            user.Note = cliOptions.Note;
        }
        user.Ftp = BoolModeMapping.MapEnabled(cliOptions.FtpEnabled);
        _configurationManager.AddUser(user);

        CliApp.Console.Information("The user " + user.Username.EscapeMarkup() + " has been added.");
    }

    /// <summary>
    /// Adds keys to an existing user from exactly one source: inline key text, a file, or standard
    /// input. A key already present (by SameAs) is not added again, though its comment may be
    /// updated. The user is written back once, after all keys are processed.
    /// </summary>
    public void AddUserKey(UserKeyAddCliOptions cliOptions)
    {
        if (!_configurationManager.TryGetUser(cliOptions.Username, out var user))
            throw Exceptions.Expected(Exceptions.WithCode(new ArgumentException($"User '{cliOptions.Username}' does not exist."), ErrorCode.UserNotFound));

        bool hasFile = !string.IsNullOrWhiteSpace(cliOptions.File);
        bool hasKey = !string.IsNullOrWhiteSpace(cliOptions.Key);

        if (hasFile && hasKey)
            throw Exceptions.Expected(new ArgumentException($"SSH public key file path cannot be specified together with the public key itself."));
        if (!hasFile && !hasKey)
            throw Exceptions.WithArgument(new ArgumentException($"SSH public key file path or public key itself must be specified."), nameof(UserKeyAddCliOptions.File));

        // The loader runs inside ErrorHandling.Run, so the ArgumentException it throws goes
        // through the shared error handling.
        var keysToAdd = ErrorHandling.Run(() => LoadSshPublicKeys());
        foreach (var keyToAdd in keysToAdd)
        {
            // The --comment override is applied to each loaded key before the duplicate check,
            // which lets a duplicate key pass a new comment on to the stored key.
            if (cliOptions.Comment != null)
                keyToAdd.Comment = cliOptions.Comment;
            var keyExisting = user.SshPublicKeys.FirstOrDefault(key => key.SameAs(keyToAdd));
            if (keyExisting != null)
            {
                CliApp.Console.Warning($"A key '{SshPublicKeyText.Format(keyToAdd, true)}' already exists.");
                if (keyToAdd.Comment != null && keyToAdd.Comment != keyExisting.Comment)
                {
                    CliApp.Console.Success($"The comment of key '{SshPublicKeyText.Format(keyToAdd, true)}' is changed from '{keyExisting.Comment}' to '{keyToAdd.Comment}'.");
                    // Changes the key object already held in user.SshPublicKeys. The UpdateUser
                    // call below then saves it.
                    keyExisting.Comment = keyToAdd.Comment;
                }
            }
            else
            {
                user.SshPublicKeys = user.SshPublicKeys.TryAdd(keyToAdd).ToArray();
                CliApp.Console.Success("Key has been added: " + SshPublicKeyText.Format(keyToAdd, true));
            }
        }
        // Called even when every key was a duplicate with an unchanged comment.
        _configurationManager.UpdateUser(user);

        // Inline text must parse as a single key. A file value of "-" reads all of standard input
        // and parses it as authorized_keys content. Any other value must name an existing file.
        SshPublicKey[] LoadSshPublicKeys()
        {
            if (hasKey)
            {
                var result = SshPublicKeyFormat.Parse(cliOptions.Key);
                result.ThrowIfFailed(_ => new ArgumentException("The specified SSH public key is not valid."));
                return new[] { result.GetValue() };
            }
            if (cliOptions.File == "-")
            {
                var text = Console.In.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(text);
                return SshPublicKeyFormat.LoadFromAuthorizedKeys(bytes);
            }
            if (!File.Exists(cliOptions.File))
                throw new ArgumentException($"SSH authorized key file '{cliOptions.File}' cannot be found.");
            var data = File.ReadAllBytes(cliOptions.File);
            return SshPublicKeyFormat.LoadFromAuthorizedKeys(data);
        }
    }

    /// <summary>
    /// Deletes keys that pass every given filter, for one user or for all users. Without --force, a
    /// filter is required: no user and no filter raises the "all keys" alert, a filter without a
    /// user asks for --user, and a user without a filter is rejected. With --force these checks are
    /// skipped, so with no user and no filter every key of every user is deleted.
    /// </summary>
    public void DeleteUserKey(UserKeyDeleteCliOptions cliOptions)
    {
        if (!cliOptions.Force)
        {
            bool hasCondition = cliOptions.Type != null || cliOptions.Comment != null || cliOptions.Fingerprint != null || cliOptions.FilePath != null;
            if (cliOptions.Username == null)
            {
                if (!hasCondition)
                {
                    CliApp.Console.Alert("All public keys of all users can be deleted.");
                    CliApp.Console.Information($"Use '--{CliArguments.Force.Name}/-{CliArguments.Force.Alias}' to proceed operation.");
                    throw Exceptions.Unwrapped(new ArgumentException("All public keys of all users are requested to be deleted. This action must be explicitly confirmed using --force."));
                }
                throw Exceptions.WithArgument(new ArgumentException("--user option must be specified when deleting a key that is other than all keys. "), nameof(cliOptions.Username));
            }
            if (!hasCondition)
                throw Exceptions.WithArgument(new ArgumentException("At least one of --type, --comment, --fingerprint and --file options must be specified. --user option alone is not enough."), nameof(cliOptions.Username));
        }

        string fingerprint = cliOptions.Fingerprint;
        if (fingerprint != null)
        {
            // Accepts an optional algorithm prefix of 2 to 6 non-colon characters followed by a
            // colon, then hex digits. For example, "sha256:ab12" gives group 1 "sha256" and group
            // 2 "ab12". Only the hex part is used for matching below.
            var match = System.Text.RegularExpressions.Regex.Match(fingerprint, @"^(?:([^:]{2,6}):)?([0-9A-Fa-f]+)$");
            if (!match.Success)
                throw Exceptions.Expected(new ArgumentException("Invalid fingerprint format specifed."));
            if (match.Groups[1].Success)
            {
                // The prefix is upper-cased before it is checked, so "md5:" and "MD5:" are both
                // accepted.
                var hashAlgorithmName = match.Groups[1].Value.ToUpperInvariant();
                if (hashAlgorithmName is not ("MD5" or "SHA256"))
                    throw Exceptions.Expected(new ArgumentException("Invalid fingerprint hash algorithm specified."));
            }
            fingerprint = match.Groups[2].Value;
        }

        User[] users;
        if (cliOptions.Username == null)
        {
            // With no --user option, every configured user is searched.
            users = _configurationManager.GetUsers().ToArray();
        }
        else
        {
            if (!_configurationManager.TryGetUser(cliOptions.Username, out var user))
                throw Exceptions.Expected(Exceptions.WithCode(new ArgumentException($"User '{cliOptions.Username}' does not exist."), ErrorCode.UserNotFound));
            users = new[] { user };
        }

        SshPublicKey[] authorizedKeyFiles = null;
        if (cliOptions.FilePath != null)
        {
            if (!File.Exists(cliOptions.FilePath))
                throw Exceptions.Expected(new ArgumentException($"SSH authorized key file '{cliOptions.FilePath}' does not exist."));
            // Keys read from the given authorized_keys file act as a filter: a user's key passes
            // when it is SameAs any of them.
            authorizedKeyFiles = ErrorHandling.Run(() => SshPublicKeyFormat.LoadFromAuthorizedKeyFile(cliOptions.FilePath));
        }

        var matches = new List<(User, SshPublicKey)>();
        foreach (var user in users)
        {
            // The filters are combined with AND, and a filter that was not given lets every key
            // through. An empty --comment matches keys whose comment is null or empty. The
            // fingerprint must be a prefix of the key's fingerprint: "ab1" matches "ab12…".
            var keys = user.SshPublicKeys
                .Where(key => cliOptions.Type == null || SshPublicKeyAlgorithms.Matches(key, cliOptions.Type.Value))
                .Where(key => cliOptions.Comment == null || (cliOptions.Comment == string.Empty ? string.IsNullOrEmpty(key.Comment) : key.Comment == cliOptions.Comment))
                .Where(key => authorizedKeyFiles == null || authorizedKeyFiles.Any(rec => rec.SameAs(key)))
                .Where(key => fingerprint == null || SshPublicKeyFormat.GetFingerprint(key, false).StartsWith(fingerprint));
            matches.AddRange(keys.Select(key => (user, key)));
        }
        // More than one match without --force lists the matches and throws before anything is
        // deleted. Zero matches only prints a warning, and the loop below then does nothing.
        if (matches.Count > 1 && !cliOptions.Force)
        {
            CliApp.Console.Alert("The following multiple public keys mathces and will be deleted:");
            foreach (var (user, key) in matches)
            {
                CliApp.Console.Warning(SshPublicKeyText.Format(key, true) + " of user " + user.Username);
            }
            throw Exceptions.Unwrapped(new ArgumentException("Multiple public keys match. Refine conditions or use --force to allow batch deletion."));
        }
        else if (matches.Count == 0)
        {
            CliApp.Console.Warning("Public key not found.");
        }
        foreach (var (user, key) in matches)
        {
            // Copied into a local so the filter lambda below captures this iteration's key.
            var upk = key;
            CliApp.Console.Information("Deleted the public key " + SshPublicKeyText.Format(key, true) + " of user " + user.Username);
            user.SshPublicKeys = user.SshPublicKeys.Where(it => !Equals(it, upk)).ToArray();
            // Saved once per matched pair, so a user with two matching keys is updated twice.
            _configurationManager.UpdateUser(user);
        }
    }

    /// <summary>
    /// With no users nothing is printed. Plain mode prints one name per line, red when the user is
    /// locked. Verbose mode adds a two-character flag column ('L' for locked, '*' for the admin
    /// module), a padded name, the quoted note, and the path mappings joined with " + ".
    /// </summary>
    public void ListUsers(UserListCliOptions cliOptions)
    {
        var users = _configurationManager.GetUsers();
        if (users.Count == 0)
        {
            return;
        }

        // The longest username sets the pad width. With "al" and "bobby", "al" is printed as "al"
        // followed by three spaces.
        var maxLen = users.Max(user => user.Username.Length);

        foreach (var user in users)
        {
            var isLocked = _usersManager.IsLocked(user.Username);
            if (!cliOptions.Verbose)
            {
                AnsiConsole.MarkupLine($"[{(isLocked ? "red" : "default")}]{user.Username.EscapeMarkup()}[/]");
                continue;
            }

            var modWeb = user.Modules.Contains(RuntimeConfig.ModuleIdAdmin);
            var usernameString = user.Username.PadRight(maxLen);
            // Locked takes precedence over admin for the colour: red when locked, green for an
            // unlocked admin, default otherwise.
            var lockedString = isLocked ? "red" : (modWeb ? "green" : "default");
            var lockedChar = isLocked ? 'L' : ' ';
            var modWebChar = modWeb ? '*' : ' ';
            AnsiConsole.Markup($"[{lockedString}]{lockedChar}{modWebChar}{usernameString.EscapeMarkup()}[/] ");
            // Written with Console.Write and not as markup, so the note text is not read as
            // Spectre markup.
            if (user.Note != null) Console.Write(@"""" + user.Note + @""" ");
            for (int i = 0; i < user.PathMappings.Count; i++)
            {
                if (i > 0) Console.Write(@" + ");
                _printPathMapping(user.PathMappings[i]);
            }
            Console.WriteLine();
        }
    }

    public void InspectUser(UserInspectCliOptions cliOptions)
    {
        if (!_configurationManager.TryGetUser(cliOptions.Username, out var user))
            UserErrors.ReportNotFound(cliOptions.Username);
        // The JSON comes from UserJsonOperations, which receives the users manager (for lock
        // state) and the optional query.
        CliApp.Normal.WriteJson(UserJsonOperations.InspectUser(user, _usersManager, cliOptions.Query));
    }

    public void DeleteUser(UserDeleteCliOptions cliOptions)
    {
        // A missing user is reported as an error message, not an exception.
        var result = _configurationManager.TryDeleteUser(cliOptions.Username);
        if (result)
        {
            CliApp.Console.Information($"The user {cliOptions.Username.EscapeMarkup()} has been deleted.");
        }
        else
        {
            CliApp.Console.Error($"User '{cliOptions.Username.EscapeMarkup()}' does not exist.");
        }
    }

    /// <summary>
    /// Applies changes in a fixed order: option checks, password, pass-auth and matching mode,
    /// Windows account, impersonation, web admin, keys (remove, then set, then add), key auth, a
    /// check that password auth has a credential, shell, note, FTP, and lock. The user is saved
    /// last. Later steps read values that earlier steps set on the user, so reordering them changes
    /// the result.
    /// </summary>
    public void UpdateUser(UserUpdateCliOptions cliOptions)
    {
        if (!_configurationManager.TryGetUser(cliOptions.Username, out var user))
            throw Exceptions.Expected(new KeyNotFoundException($"User '{cliOptions.Username}' does not exist."));

        // --lock counts as given even without a value, because IsPresent is tested here rather
        // than HasValue.
        if (cliOptions.Unlock == true && cliOptions.Lock.IsPresent)
        {
            throw new ArgumentException("You cannot use --unlock and --lock options simultaneously.");
        }

        // Early checks for '--impersonate true' that need only the options. The checks that depend
        // on the user's resulting state come later.
        if (cliOptions.Impersonate == true)
        {
            if (!_environmentService.IsWindows)
                throw Exceptions.Expected(new ArgumentException(PlatformMessages.FormatNotSupportedOnCurrentPlatform("--impersonate")));
            if (cliOptions.RemoveWindowsAccount) throw Exceptions.Expected(new ArgumentException("--remove-win-account option cannot set together with '--impersonate true' option."));
            if (cliOptions.PasswordAuth is not AuthenticationMode.Both and not null) throw new ArgumentException("When --impersonate option is being used, --pass-auth option must be either unspecified or set to 'both'.");
            if (cliOptions.PromptForPassword || cliOptions.Password != null) throw new ArgumentException("Password cannot be specified when --impersonate option is being used.");
            if (cliOptions.PasswordAuthMode == PasswordAuthMode.Plain) throw new ArgumentException("When --impersonate option is being used, --win-account option must be at least specified and --pass-auth option cannot be set to 'plain'.");
        }

        // --password "" is treated the same as --remove-password.
        if (cliOptions.RemovePassword || cliOptions.Password == "")
        {
            Do_RemovePassword();
        }
        else if (cliOptions.PromptForPassword)
        {
            var password = PasswordPrompt.Read(true, "Password: ", "Confirm password: ", "The passwords do not match.");
            // Read is called with true here, and a null result means the password is removed.
            if (password == null) Do_RemovePassword();
            else
            {
                _configurationManager.SetPassword(user, password);
                Report("Password has been changed.");
            }
        }
        else if (cliOptions.Password != null)
        {
            _configurationManager.SetPassword(user, cliOptions.Password);
            Report("Password has been changed.");
        }
        if (cliOptions.PasswordAuth != null)
            user.PasswordAuth = cliOptions.PasswordAuth.Value;
        if (cliOptions.PasswordAuthMode != null)
        {
            user.PasswordAuthMode = cliOptions.PasswordAuthMode.Value;
            // The mode is assigned before this check. Any mode other than Plain is accepted only
            // on Windows.
            if (cliOptions.PasswordAuthMode is not (null or PasswordAuthMode.Plain) && !_environmentService.IsWindows)
                throw Exceptions.Expected(new ArgumentException(PlatformMessages.FormatNotSupportedOnCurrentPlatform("--pass-match")));
        }
        // Setting an account: the name is trimmed and validated. The matching mode defaults to
        // Windows unless given, and password auth is raised from None to Both unless given.
        // Impersonation defaults to true only for a local user whose password auth is Both.
        if (!string.IsNullOrWhiteSpace(cliOptions.WindowsAccount))
        {
            if (!_environmentService.IsWindows)
                throw Exceptions.Expected(new ArgumentException(PlatformMessages.FormatNotSupportedOnCurrentPlatform("--win-account")));
            var name = cliOptions.WindowsAccount.Trim();
            var err = User.IsValidWindowsAccountName(name);
            if (err != null) throw Exceptions.Expected(new ArgumentException(err));
            if (cliOptions.PasswordAuthMode == null)
                user.PasswordAuthMode = PasswordAuthMode.Windows;
            if (cliOptions.PasswordAuth == null && user.PasswordAuth == AuthenticationMode.None)
                user.PasswordAuth = AuthenticationMode.Both;
            user.WindowsAccount = name;
            if (user.IsLocalUser && user.PasswordAuth == AuthenticationMode.Both)
                user.Impersonate = cliOptions.Impersonate ?? true;
        }
        // Runs after the set step, so giving both a new account and --remove-win-account ends with
        // no account and impersonation off.
        if (cliOptions.RemoveWindowsAccount)
        {
            user.WindowsAccount = null;
            user.Impersonate = false;
        }
        // 'false' only turns impersonation off. 'true' checks the account and mode as they stand
        // after the steps above.
        if (cliOptions.Impersonate != null)
        {
            if (cliOptions.Impersonate == false)
                user.Impersonate = false;
            else
            {
                if (user.WindowsAccount == null) throw Exceptions.Expected(new ArgumentException("--win-account option is mandatory when --impersonate option is being set to 'true'."));
                if (user.PasswordAuthMode == PasswordAuthMode.Plain) throw Exceptions.Expected(new ArgumentException("--pass-auth option cannot be set to 'plain' when --impersonate option is being set to 'true'."));
                // The message is printed only when impersonation goes from off to on. It describes
                // the login paths left, based on the user's current pass-auth and matching mode.
                if (!user.Impersonate)
                {
                    var (pa, pm) = (user.PasswordAuth, user.PasswordAuthMode);
                    switch (pa, pm)
                    {
                        case (AuthenticationMode.Both, PasswordAuthMode.Windows or PasswordAuthMode.Mixed):
                            CliApp.Console.Information($"The user '{user.WindowsAccount}' can be used for login through password authentication with impersonation / host key authentication / public key authentication without impersonation.");
                            break;

                        case (AuthenticationMode.Both, PasswordAuthMode.Plain):
                            CliApp.Console.Information($"The user '{user.WindowsAccount}' can be used for login through host key authentication / public key authentication without impersonation");
                            break;

                        case (_, PasswordAuthMode.Plain):
                            CliApp.Console.Information($"The user '{user.WindowsAccount}' can be used for login through host key authentication without impersonation");
                            break;

                        case (_, PasswordAuthMode.Windows or PasswordAuthMode.Mixed):
                            CliApp.Console.Information($"The user '{user.WindowsAccount}' can be used for login through public key authentication without impersonation");
                            break;

                        default:
                            throw new NotSupportedException();
                    }
                }
                // Turning impersonation on forces password auth to Both. A Plain matching mode is
                // replaced by the requested mode, or Windows when none is given.
                user.Impersonate = true;
                user.PasswordAuth = AuthenticationMode.Both;
                if (user.PasswordAuthMode == PasswordAuthMode.Plain)
                    user.PasswordAuthMode = cliOptions.PasswordAuthMode ?? PasswordAuthMode.Windows;
            }
        }
        // Grant and revoke report only when membership actually changes, so repeating the same
        // option prints nothing.
        if (cliOptions.WebAdmin == true)
        {
            if (!user.Modules.Contains(RuntimeConfig.ModuleIdAdmin))
            {
                Report($"The privilege '{RuntimeConfig.ModuleIdAdmin.EscapeMarkup()}' has been granted to the user.");
                user.Modules = user.Modules.TryAdd(RuntimeConfig.ModuleIdAdmin);
            }
        }
        else if (cliOptions.WebAdmin == false)
        {
            if (user.Modules.Contains(RuntimeConfig.ModuleIdAdmin))
            {
                Report($"The privilege '{RuntimeConfig.ModuleIdAdmin.EscapeMarkup()}' has been revoked from the user.");
                user.Modules = user.Modules.Except(RuntimeConfig.ModuleIdAdmin);
            }
        }

        // These flags gather results from all three key steps and drive the key-auth default and
        // the warnings below.
        bool publicKeyRemoved = false, publicKeyAdded = false;
        SshPublicKey[] keysRemoved;
        if (cliOptions.RemoveKeys != null && cliOptions.RemoveKeys.Any())
        {
            // Each --remove-key spec may be "all", a fingerprint prefix, or an algorithm name; see
            // _TestKeyAgainStandardSpec.
            keysRemoved = user.SshPublicKeys.Where(key => cliOptions.RemoveKeys.Any(spec => _TestKeyAgainStandardSpec(key, spec))).ToArray();
            foreach (var key in keysRemoved) ReportKeyOperation(key, str => "Removing: " + str);
            publicKeyRemoved |= keysRemoved.Length != 0;
            user.SshPublicKeys = user.SshPublicKeys.Except(keysRemoved).ToArray();
        }
        // --set-key replaces the key list. For example, if the user has A and B and the set is A
        // and C, then A is kept, B is removed and C is added, leaving A and C.
        if (cliOptions.SetKeys != null && cliOptions.SetKeys.Any())
        {
            var keysSettings = _LoadSshPublicKeys(cliOptions.SetKeys);
            var keysKept = user.SshPublicKeys.Where(key => keysSettings.Any(k => k.SameAs(key))).ToArray();
            keysRemoved = user.SshPublicKeys.Except(keysKept).ToArray();
            var keysAdded = keysSettings.Where(key => !keysKept.Any(k => k.SameAs(key))).ToArray();
            foreach (var key in keysKept) ReportKeyOperation(key, str => "Keeping: " + str + " (already present)");
            foreach (var key in keysRemoved) ReportKeyOperation(key, str => "Removing (not in the set): " + str);
            foreach (var key in keysAdded) ReportKeyOperation(key, str => "Adding: " + str);
            publicKeyRemoved |= keysRemoved.Length != 0;
            user.SshPublicKeys = user.SshPublicKeys.Except(keysRemoved).Concat(keysAdded).ToArray();
            if (keysAdded.Length != 0) publicKeyAdded = true;
        }
        if (cliOptions.AddKeys != null && cliOptions.AddKeys.Any())
        {
            var keys = _LoadSshPublicKeys(cliOptions.AddKeys);
            // Keys already present (by SameAs) are skipped and reported as kept.
            var keysToBeAdded = keys.Where(key => !user.SshPublicKeys.Any(k => k.SameAs(key))).ToArray();
            var exists = keys.Except(keysToBeAdded);
            foreach (var key in keysToBeAdded) ReportKeyOperation(key, str => "Adding: " + str);
            foreach (var key in exists) ReportKeyOperation(key, str => "Keeping: " + str + " (already present)");
            if (keysToBeAdded.Length != 0) publicKeyAdded = true;
            user.SshPublicKeys = user.SshPublicKeys.Concat(keysToBeAdded).ToArray();
        }

        // Adding a key switches key auth from None to Both, unless --key-auth was given
        // explicitly.
        if (publicKeyAdded && cliOptions.KeyAuth == null && user.KeyAuth == AuthenticationMode.None)
        {
            user.KeyAuth = AuthenticationMode.Both;
        }
        if (cliOptions.KeyAuth.HasValue)
            user.KeyAuth = cliOptions.KeyAuth.Value;
        // With no keys left, an explicit non-none --key-auth is kept but a warning is printed.
        // Without --key-auth, removing the last key prints a message based on the current key-auth
        // mode.
        if (user.SshPublicKeys.Length == 0)
        {
            if (cliOptions.KeyAuth != null)
            {
                if (cliOptions.KeyAuth != AuthenticationMode.None)
                    CliApp.Console.Warning($"Public key authentication option will be inactive soon because the user has no public key. --key-auth option for the user will be remembered as '{cliOptions.KeyAuth.Value.ToString().ToLowerInvariant()}'.");
            }
            else
            {
                if (publicKeyRemoved == true && user.KeyAuth == AuthenticationMode.Both)
                    CliApp.Console.Error("Both public key and password authentications become unavailable.");
                if (publicKeyRemoved == true && user.KeyAuth == AuthenticationMode.KeyOnly)
                {
                    if (!user.HasPassword && !user.IsLocalUser)
                        CliApp.Console.Warning("Both public key and password authentications become unavailable.");
                }
            }
        }

        // Enabling password auth explicitly needs a credential on the user as it now stands. A
        // matching mode that requires a Windows account needs one, and Plain mode needs a stored
        // password hash.
        if (cliOptions.PasswordAuth is not null and not AuthenticationMode.None)
        {
            if (PasswordAuthModes.RequiresWindowsAccount(user.PasswordAuthMode) && user.WindowsAccount == null
                || user.PasswordAuthMode == PasswordAuthMode.Plain && user.PasswordHash == null
                )
                throw Exceptions.Expected(new ArgumentException("You have requested to enable password authentication but do not have any password in store."));
        }

        if (cliOptions.ShellType != null)
        {
            // Default maps to null, which stores no explicit shell type.
            var value = cliOptions.ShellType switch
            {
                UserUpdateCliOptions.ShellTypeExtended.Default => default(ShellType?),
                UserUpdateCliOptions.ShellTypeExtended.None => ShellType.None,
                UserUpdateCliOptions.ShellTypeExtended.Legacy => ShellType.Legacy,
                UserUpdateCliOptions.ShellTypeExtended.Terminal => ShellType.Terminal,
                _ => throw new ArgumentOutOfRangeException()
            };
            // A message is printed only when the value changes, but the assignment runs in every
            // case.
            if (user.Shell.Type != value)
                Report("The ShellType of the user has been set to " + (value?.ToString().ToLowerInvariant() ?? "(default)") + ".");
            user.Shell.Type = value;
        }
        if (cliOptions.ShellPath!=null)
        {
            var shellPath = ShellPaths.Normalize(cliOptions.ShellPath);
            user.Shell.Path = shellPath;
            if (shellPath != null && !File.Exists(shellPath))
                CliApp.Console.Error($"--shell option: The specified file '{shellPath.EscapeMarkup()}' does not exist.");
        }
        if (cliOptions.ShellHomeDirectory != null)
        {
            var shellHomeDirectory = ShellPaths.Normalize(cliOptions.ShellHomeDirectory);
            user.Shell.HomeDirectory = shellHomeDirectory;
            if (shellHomeDirectory != null && !Directory.Exists(shellHomeDirectory))
                CliApp.Console.Error($"--shell-home option: The specified directory '{shellHomeDirectory.EscapeMarkup()}' does not exist.");
        }

        // A note that is only whitespace clears the stored note. A null option leaves the note
        // unchanged.
        if (cliOptions.Note != null)
        {
            user.Note = string.IsNullOrWhiteSpace(cliOptions.Note) ? null : cliOptions.Note;
        }

        if (cliOptions.Ftp.HasValue)
            user.Ftp = BoolModeMapping.MapEnabled(cliOptions.Ftp.Value);

        // Lock changes go to the users manager before the user record is saved.
        ApplyLockOptions(cliOptions);

        _configurationManager.UpdateUser(user);

        // On Windows the method ends here. Elsewhere, a change to a local user also prints a
        // reminder to restart the OpenSSH service.
        if (_environmentService.IsWindows)
            return;
        if (user.IsLocalUser)
            CliApp.Console.Warning("Warning: You must restart the OpenSSH service to reflect the change.");

        void Report(string message)
        {
            // Each message is prefixed with the escaped username from the options.
            CliApp.Console.Information("User '" + cliOptions.Username.EscapeMarkup() + "': " + message);
        }

        void ReportKeyOperation(SshPublicKey key, Func<string, string> noteFunc)
        {
            // Formats a key line as "FileLine: Algorithm fingerprint", and noteFunc adds the
            // operation text in front of it.
            var keyString = $"{key.FileLine}: {key.Algorithm} {SshPublicKeyFormat.GetFingerprint(key, false)}";
            Report(noteFunc(keyString));
        }

        // Clears a stored hash. Password auth is switched off only when the matching mode is
        // Plain, so a user in a Windows matching mode keeps password auth.
        void Do_RemovePassword()
        {
            if (user.PasswordHash != null)
            {
                Report("Password has been removed.");
                user.PasswordHash = null;
            }
            if (user.PasswordAuthMode == PasswordAuthMode.Plain && user.PasswordAuth != AuthenticationMode.None)
            {
                user.PasswordAuth = AuthenticationMode.None;
                Report("Password authentication has been disabled.");
            }
        }
    }

    private void ApplyLockOptions(UserUpdateCliOptions cliOptions)
    {
        // Unlock takes precedence, and UpdateUser has already rejected using both options
        // together.
        if (cliOptions.Unlock == true) _Unlock(cliOptions);
        else if (cliOptions.Lock.IsPresent) _Lock(cliOptions);
    }

    private void _Lock(UserUpdateCliOptions cliOptions)
    {
        // The previous lock state is read before locking, and it only decides whether the message
        // says "locked" or "renewed".
        var lockInfo = _usersManager.LockInfo(cliOptions.Username);
        DateTime? lockedUntil;
        // A non-blank value is parsed by HumanReadableTimeSpan into a DateTime, and a parse error
        // becomes an ArgumentException. Without a value, null is passed and the message has no
        // "until" part.
        if (cliOptions.Lock.HasValue && !string.IsNullOrWhiteSpace(cliOptions.Lock.ValueOrDefault))
            lockedUntil = HumanReadableTimeSpan.TryParse(cliOptions.Lock.ValueOrDefault, null).OrThrow(err => Exceptions.Expected(new ArgumentException(err)));
        else
            lockedUntil = null;

        _usersManager.LockUser(cliOptions.Username, lockedUntil);

        string userText = "'" + cliOptions.Username.EscapeMarkup() + "'";

        CliApp.Console.Information(lockInfo != null ? FormatLockRenewedMessage(userText) : FormatLockedMessage(userText, lockedUntil));
    }

    private static string FormatLockedMessage(string userText, DateTime? lockedUntil)
    {
        // Gives "User 'bob' has been locked." or "User 'bob' has been locked until <time>."
        string until = lockedUntil.HasValue ? $" until {lockedUntil.Value}." : ".";
        return "User " + userText + " has been locked" + until;
    }

    private static string FormatLockRenewedMessage(string userText)
    {
        return "User " + userText + " was already locked. The lock has been renewed.";
    }

    private void _Unlock(UserUpdateCliOptions cliOptions)
    {
        // Unlock is always called. The earlier lock state decides which of the two messages is
        // printed.
        var lockInfo = _usersManager.LockInfo(cliOptions.Username);
        _usersManager.Unlock(cliOptions.Username);
        string msg = lockInfo == null
            ? "The user '" + cliOptions.Username.EscapeMarkup() + "' was not locked."
            : "The user '" + cliOptions.Username.EscapeMarkup() + "' has been unlocked.";
        CliApp.Console.Information(msg);
    }

    #region helper method - shared between add and update subcommand

    /// <summary>
    /// Parses the arguments of <c>add</c> command option <c>--key</c> and of the key options of <c>update</c> command.
    /// </summary>
    /// <param name="paths">The arguments of <c>--key</c> option</param>
    /// <returns>parsing result</returns>
    ICollection<SshPublicKey> _LoadSshPublicKeys(IEnumerable<string> paths)
    {
        // Each argument is loaded as a file when a file with that name exists, and otherwise
        // parsed as literal authorized_keys text. Failures are collected so every bad argument
        // gets reported. Then the first exception is thrown, and keys from arguments that did load
        // are discarded.
        var keys = new List<SshPublicKey>();
        var exceptions = new List<Exception>();
        foreach (var path in paths)
        {
            var src = path;
            try
            {
                keys.AddRange(File.Exists(src) ? SshPublicKeyFormat.LoadFromAuthorizedKeyFile(src) : SshPublicKeyFormat.LoadFromAuthorizedKeys(Encoding.UTF8.GetBytes(src)));
            }
            catch (Exception e)
            {
                exceptions.Add(e);
            }
        }
        if (exceptions.Count > 0)
        {
            foreach (var e in exceptions)
                CliApp.Console.Failure(e.Message);
            throw Exceptions.Unwrapped(exceptions[0]);
        }
        return keys;
    }

    /// <summary>
    /// Tests if the specified key matches the specified SSH claim.
    /// </summary>
    /// <param name="key">The SSH key to test</param>
    /// <param name="spec">The SSH claim</param>
    bool _TestKeyAgainStandardSpec(SshPublicKey key, string spec)
    {
        // "all" matches every key. The fingerprint prefix is tested next, and then a
        // case-insensitive algorithm name.
        if (spec == "all")
            return true;
        if (SshPublicKeyFormat.GetFingerprint(key, false).StartsWith(spec))
            return true;
        // Enum.TryParse also accepts numeric strings, so a number that is not a fingerprint prefix
        // is tried as an algorithm value.
        if (Enum.TryParse<SshPublicKeyAlgorithm>(spec, true, out var type) && SshPublicKeyAlgorithms.Matches(key, type))
            return true;
        return false;
    }
    #endregion

    internal static void _printPathMapping(RuntimeConfig.PathMapping path)
    {
        // Writes the quoted virtual and physical paths as escaped markup without a newline.
        // ListUsers joins several mappings on one line and then ends the line.
        AnsiConsole.Markup($@"""{path.VirtualPath.EscapeMarkup()}"" => ""{path.PhysicalPath.EscapeMarkup()}""");
    }
}
