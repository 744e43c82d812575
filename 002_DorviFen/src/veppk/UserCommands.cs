/*
 * Implements the command-line user management actions: add, list, delete and update. They work
 * over a user store, a lockout policy, a login-history store and a callback that returns the
 * current services overview. Each public method takes a parsed options object and checks
 * conflicting option combinations by throwing wrapped ArgumentExceptions before it assigns
 * anything. It then builds or changes a User and hands it back to the store: qdmdc for new users,
 * pseun for updates. Key files are read through LoadKeys, which logs every read error before
 * throwing, and listings are written through Spectre markup while changes are reported through
 * Serilog.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using Spectre.Console;
using Rebex.Security.Cryptography;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Serilog;

namespace veppk
{
  /// <summary>
  /// Holds no state of its own besides the four injected collaborators, so each command method can
  /// be called independently and in any order.
  /// </summary>
  public class UserCommands
  {
    /// <summary>
    /// User store that creates, looks up, updates and removes users, and also sets passwords
    /// through jzkcs.
    /// </summary>
    private readonly rxlxi users;
    /// <summary>
    /// Lockout policy passed to each login history's IsLockedOut check when listing users.
    /// </summary>
    private readonly uycxz lockoutPolicy;
    private readonly olgax loginHistory;
    /// <summary>
    /// Called lazily each time a root directory is mapped, so AddUser sees the services overview as
    /// it is at that moment.
    /// </summary>
    private readonly Func<hjgae> servicesOverview;

    /// <summary>
    /// All four dependencies are mandatory; a null argument throws ArgumentNullException naming
    /// that parameter, so the fields are never null afterwards.
    /// </summary>
    public UserCommands(
      rxlxi userManager,
      uycxz alp,
      olgax lhStore,
      Func<hjgae> fServicesOverview
    )
    {
      lockoutPolicy =
        alp
        ?? throw new ArgumentNullException(nameof(alp));
      servicesOverview =
        fServicesOverview
        ?? throw new ArgumentNullException(nameof(fServicesOverview));
      loginHistory =
        lhStore
        ?? throw new ArgumentNullException(nameof(lhStore));
      users =
        userManager
        ?? throw new ArgumentNullException(nameof(userManager));
    }

    /// <summary>
    /// Validates the option combination first, then fills a new User from the options and stores it
    /// with qdmdc only at the very end. A throw anywhere before that leaves the store unchanged.
    /// </summary>
    public void AddUser(UserAddCliOptions options)
    {
      var user =
        new User(options.Username);
      // A prompted password and an explicit password are mutually exclusive because the prompt
      // would otherwise have to pick one of them.
      if (options.PromptForPassword)
      {
        if (options.Password != null)
          throw
            svvnw.ftvwo(
              new ArgumentException(
                string.Format(
                  "Arguments {0} and {1} cannot be used together.",
                  "--prompt-for-password",
                  'p'
                )
              ),
              null
            );
      }
      // A plain password and a precomputed hash would both write the user's hash fields, so only
      // one may be given.
      if (options.Password != null && options.PasswordHash != null)
        throw svvnw.ftvwo(
          new ArgumentException(
            "--password and --password-hash cannot be used together"
          ),
          null
        );
      if (options.PromptForPassword && options.PasswordHash != null)
        throw svvnw.ftvwo(
          new ArgumentException(
            string.Format(
              "Arguments {0} and {1} cannot be used together.",
              "--prompt-for-password",
              'p'
            )
          ),
          null
        );
      // Any local password source together with a Windows account is rejected. Because of this
      // check, hasPassword and a Windows account never both hold further down.
      if (
        (options.PromptForPassword || options.Password != null || options.PasswordHash != null)
        && options.WinAccount != null
      )
        throw svvnw.ftvwo(
          new ArgumentException(
            "--password and --password-hash and --prompt-for-password and --win-account cannot be specified together.\nWhen --win-account is specified, remove --password or --password-hash or --prompt-for-password option and run the utility again."
          ),
          null
        );
      // Without a Windows account or any plain password, password authentication may only be left
      // unset or set to Disabled. For example, --password-hash with --password-auth set to
      // PasswordOrPublicKey is rejected here.
      if (
        !options.PromptForPassword
        && options.Password == null
        && options.PasswordAuth != null
        && options.PasswordAuth != AuthenticationMode.Disabled
        && options.WinAccount == null
      )
        throw svvnw.ftvwo(
          new ArgumentException(
            "--password-auth option is only supported with Windows accounts and it applies to Windows password authentication only.\nWithout --win-account, --password-auth must be set to 'none' and passwords are always stored using the internal (hashed) format."
          ),
          null
        );
      // Impersonation requires a Windows account to impersonate, regardless of the other options.
      if (
        options.Impersonate == true
        && options.WinAccount == null
      )
        throw svvnw.ftvwo(
          new ArgumentException(
            "--impersonate requires Windows account. Use --win-account to specify an account.\nUse the --help switch to list all available options."
          ),
          null
        );
      // Impersonation is only accepted when password authentication is unset or is
      // PasswordOrPublicKey.
      if (
        options.Impersonate == true
        && options.PasswordAuth != null
        && options.PasswordAuth != AuthenticationMode.PasswordOrPublicKey
      )
        throw svvnw.ftvwo(
          new ArgumentException(
            "--impersonate requires --password-auth public-key-and-win-password.\nUse the --help switch to list all available options."
          ),
          null
        );
      // With a Windows account and no impersonation choice, any explicit password-auth value other
      // than PasswordOrPublicKey is refused.
      if (
        options.WinAccount != null
        && options.Impersonate == null
        && options.PasswordAuth != null
        && options.PasswordAuth != AuthenticationMode.PasswordOrPublicKey
      )
        throw svvnw.ftvwo(
          new ArgumentException(
            "--password-auth win-password is not allowed without --impersonate. Use --password-auth public-key-and-win-password if you are combining Windows authentication and public key in one account, see the documentation for details."
          ),
          null
        );
      // Stays null unless a hash string was supplied and parsed successfully.
      ocaom? hashedPassword =
        null;
      if (options.PasswordHash != null)
      {
        // ozuyq parses the hash text and returns an error string on failure, or null with
        // hashedPassword filled on success.
        var hashError =
          ocaom.ozuyq(options.PasswordHash, out hashedPassword);
        if (hashError != null)
          throw
            svvnw.ftvwo(
              new ArgumentException(
                "Specified password hash is invalid: " + hashError
              ),
              null
            );
      }
      var password =
        options.Password;
      // Keeps prompting until the input contains a non-whitespace character, so a prompted user
      // always ends up with a non-empty password.
      if (options.PromptForPassword)
        while (string.IsNullOrWhiteSpace(password))
          password =
            ravlj.krrkm(
              "New user password:",
              "*",
              ""
            );
      // Captured before the hash fields are applied; it is true for either a plain password or a
      // parsed hash.
      var hasPassword =
        password != null || hashedPassword != null;
      if (password != null)
        users.jzkcs(user, password);
      // Copies the parsed hash, salt, salt order and algorithm straight into the user instead of
      // hashing a plain password through the store.
      if (hashedPassword != null)
      {
        user.Hash =
          hashedPassword.nyelx;
        user.Salt =
          hashedPassword.lyqql;
        user.SaltOrder =
          hashedPassword.vrwvs;
        user.HashAlgorithm =
          hashedPassword.bertx;
        if (hashedPassword.bertx == HashingAlgorithmId.SHA1)
          Log.Warning(
            "Light-Weight password hash uses SHA-1 which is considered unsecure."
          );
        // An empty salt and a salt shorter than 8 get different warnings; 8 or more gives no
        // warning.
        if (user.Salt.Length == 0)
          Log.Warning(
            "Light-Weight password hash is unsalted and may be insecure."
          );
        else if (user.Salt.Length < 8)
          Log.Warning(
            "Light-Weight password salt is too short and may be insecure."
          );
      }
      // Users with any local password are set to the Local password auth mode. The earlier checks
      // guarantee that no Windows account branch overrides this.
      if (hasPassword)
      {
        if (options.PasswordAuth == AuthenticationMode.Disabled)
          Log.Warning(
            "Default password authentication is disabled (see --password-auth option), but the specified password will be used for other password schemes (see --password-auth-mode option)."
          );
        user.PasswordAuthMode =
          PasswordAuthMode.Local;
      }
      // Windows accounts default to WindowsAndLocal mode, impersonation on, and
      // PasswordOrPublicKey authentication when those options are omitted.
      if (options.WinAccount != null)
      {
        user.WindowsAccount =
          options.WinAccount;
        user.PasswordAuthMode =
          options.PasswordAuthMode
          ?? PasswordAuthMode.WindowsAndLocal;
        user.Impersonate =
          options.Impersonate
          ?? true;
        user.PasswordAuth =
          options.PasswordAuth
          ?? AuthenticationMode.PasswordOrPublicKey;
      }
      // With no key paths the user gets an empty array. Otherwise LoadKeys reads every file, and
      // any unreadable file aborts the add.
      user.Keys =
        options.Keys == null
        ? Array.Empty<PublicKeySection>()
        : LoadKeys(options.Keys).ToArray();
      // Having keys while key auth is explicitly Disabled only produces a warning. Enabling key
      // auth with no keys, handled in the else branch, is an error.
      if (user.Keys.Length != 0)
      {
        if (options.KeyAuth == AuthenticationMode.Disabled)
          Log.Warning(
            "Keys were defined, but public key authentication is disabled (see --key-auth option). Make sure that this is the desired behavior."
          );
      }
      else
      {
        if (options.KeyAuth != null && options.KeyAuth != AuthenticationMode.Disabled)
        {
          throw
            svvnw.ftvwo(
              new ArgumentException(
                "At least one key must be specified for public key authentication (see --key switch)."
              ),
              null
            );
        }
      }
      // Defaults password authentication from what was supplied. For example, with no password, no
      // hash, no Windows account and no --password-auth, the user gets Disabled. Any one of those
      // three gives PasswordOrPublicKey.
      var passwordAuthAvailable =
        (password != null || options.PasswordHash != null) || options.WinAccount != null;
      user.PasswordAuth =
        options.PasswordAuth
        ?? (passwordAuthAvailable ? AuthenticationMode.PasswordOrPublicKey : AuthenticationMode.Disabled);
      // Key authentication defaults the same way. Two loaded keys and no --key-auth give
      // PasswordOrPublicKey, and zero keys give Disabled.
      user.PublicKeyAuth =
        options.KeyAuth
        ?? (user.Keys.Length != 0 ? AuthenticationMode.PasswordOrPublicKey : AuthenticationMode.Disabled);
      // The role string added here is the same one ListUsers and UpdateUser test for the web admin
      // marker.
      if (options.WebAdmin == true)
        user.Roles.Add("sftpetus");
      if (options.RootDirectory != null)
      {
        // Maps the virtual root to the given directory. An explicit file-access value wins;
        // otherwise the read-only flag chooses Read instead of FullControl.
        var mapping =
          new PathMapping(
            "/",
            options.RootDirectory,
            FileAccessRights.FullControl
          )
          {
            FileAccess =
              options.SetFileAccess
              ?? (options.ReadOnly ? FileAccessRights.Read : FileAccessRights.FullControl)
          };
        // Only when the overview's xkqvt is an nznox service is kihgb.qnnls called with that
        // service's owbnd, the physical path and the access rights. Any other value skips the
        // call.
        switch (servicesOverview()
          .xkqvt)
        {
          case nznox service:
            kihgb.qnnls(
              service.owbnd,
              mapping.PhysicalPath,
              mapping.FileAccess
            );
            break;
          default:
            break;
        }
        user.PathMappings.Add(
          mapping
        );
      }
      else
        Log.Warning(
          "No path mapping was specified for a new user. The user can upload, but it cannot be downloaded from anywhere unless there exists another path mapping for static content. Use --webadmin option for web admin users."
        );
      // Persists the finished user; nothing reaches the store before this point.
      users.qdmdc(user);
    }

    /// <summary>
    /// Prints one line per user. The short form shows only a lock marker and the name. The verbose
    /// form adds lock and admin flags, a padded name and the path mappings.
    /// </summary>
    public void ListUsers(UserListCliOptions options)
    {
      var allUsers =
        users.nmgnu();
      // Histories are fetched once and searched per user, so the histories list is not reloaded
      // inside the loop.
      var histories =
        loginHistory.yzpew();
      // An empty user list prints nothing, and it also avoids calling Max on an empty sequence,
      // which would throw.
      if (allUsers.Count == 0)
        return;
      // Width of the longest username, used to pad names so the mapping columns line up.
      var nameWidth =
        allUsers.Max(u => u.Username.Length);
      foreach (var user in allUsers)
      {
        // Usernames are matched case-insensitively against the history entries. A user with no
        // history entry counts as not locked out.
        var lockedOut =
          histories.FirstOrDefault(history => string.Equals(history.Username, user.Username, StringComparison.InvariantCultureIgnoreCase))
            ?.IsLockedOut(
              lockoutPolicy
            )
          ?? false;
        if (!options.Verbose)
        {
          AnsiConsole.MarkupLine(
            "[reset]  "
            + (lockedOut ? "[red]X " : "[green]O ")
            + "  "
            + user.Username.EscapeMarkup()
            + "[/][/]"
          );
          continue;
        }
        var isWebAdmin =
          user.Roles.Contains("sftpetus");
        var paddedName =
          user.Username.PadRight(nameWidth);
        // Being locked out takes priority over the web admin colour, so a locked-out admin shows
        // red.
        var status =
          lockedOut
          ? "[red]X "
          : isWebAdmin
            ? "[blue on silver]O "
            : "[green]O ";
        var lockedFlag =
          lockedOut ? 'L' : ' ';
        var adminFlag =
          isWebAdmin ? '*' : ' ';
        // The markup opens two styles, reset and the status colour, and closes both after the
        // padded name. The name is escaped so brackets in it are not read as markup.
        AnsiConsole.Markup(
          string.Format(
            "[reset]  {0}{1}{2}{3}[/]   [/]",
            status,
            lockedFlag,
            adminFlag,
            paddedName.EscapeMarkup()
          )
        );
        // Mappings are written after the markup on the same line, separated by commas, and the
        // line is ended with Console.WriteLine.
        for (var i = 0; i < user.PathMappings.Count; ++i)
        {
          if (i > 0)
            Console.Write(
              ", "
            );
          PrintPathMapping(user.PathMappings[i]);
        }
        Console.WriteLine();
      }
    }

    /// <summary>
    /// csixv reports whether the user existed and was removed. A missing user is only logged and
    /// does not throw.
    /// </summary>
    public void DeleteUser(UserDeleteCliOptions options)
    {
      if (!users.csixv(options.Username))
      {
        Log.Information(
          "There is no user {username} in the user database.",
          options.Username
        );
        return;
      }
      Log.Information(
        "User {username} has been removed successfully.",
        options.Username
      );
    }

    /// <summary>
    /// Applies options to an existing user in a fixed order: impersonation checks, password, auth
    /// modes, Windows account, impersonation, roles, keys, then final consistency checks. The user
    /// is saved with pseun only if every step passes.
    /// </summary>
    public void UpdateUser(UserUpdateCliOptions options)
    {
      User user;
      if (!users.nnzxf(options.Username, out user))
        throw
          svvnw.ftvwo(
            new KeyNotFoundException(
              "User " + options.Username + " does not exist."
            ),
            null
          );
      // Prefixes the message template with the username and shifts the caller's arguments by one
      // slot, so the username fills the first placeholder. For example, LogUpdate("removing
      // {role}", r) logs with values [username, r].
      void LogUpdate(
        string message,
        params Object[] args
      )
      {
        var template =
          "Updating user {username}: " + message;
        var values =
          new Object[args.Length + 1];
        var target =
          values;
        var index =
          0;
        var username =
          options.Username;
        target[index] =
          username;
        Array.Copy(
          args,
          0,
          values,
          1,
          args.Length
        );
        Log.Information(
          template,
          values
        );
      }
      // Builds the key template through the caller's describe function, such as "adding ...", and
      // fills it with the key's size, algorithm and fingerprint.
      void LogKey(
        PublicKeySection key,
        Func<string, string> describe
      )
      {
        var message =
          describe(
            "{keySize} {algorithm} {fingerprint}"
          );
        LogUpdate(
          message,
          key.Size,
          key.Algorithm,
          key.FingerprintString
        );
      }
      // Rejects impersonation together with removing the Windows account, a
      // non-PasswordOrPublicKey password auth, a local password, or the Local auth mode, before
      // anything changes.
      if (options.Impersonate == true)
      {
        if (options.RemoveWindowsAccount)
          throw svvnw.ftvwo(
            new ArgumentException(
              "--impersonate cannot be used together with --win-account- (remove account)."
            ),
            null
          );
        if (options.PasswordAuth != null
          && options.PasswordAuth
          != AuthenticationMode.PasswordOrPublicKey)
          throw new ArgumentException(
            "--impersonate requires --password-auth public-key-and-win-password"
          );
        if (options.PromptForPassword || options.Password != null)
          throw new ArgumentException(
            "--impersonate cannot be combined with password and password-related options, only public key and Windows password (with win-account) are used when impersonation is set."
          );
        if (options.PasswordAuthMode == PasswordAuthMode.Local)
          throw new ArgumentException(
            "Invalid password auth mode: Only Windows password (windows-and-local or windows-only-and-keep-pass) can be combined with impersonation."
          );
      }
      // When the user is in Local mode, removing the password also disables password
      // authentication, since no other password source would be left.
      if (options.RemovePassword)
      {
        LogUpdate(
          "removing password"
        );
        user.RemovePassword();
        if (user.PasswordAuthMode
          == PasswordAuthMode.Local)
          user.PasswordAuth = AuthenticationMode.Disabled;
      }
      // Unlike AddUser, a blank answer here is not re-prompted; it removes the existing password.
      if (options.PromptForPassword)
      {
        var newPassword =
          ravlj.krrkm(
            "New user password:",
            "*",
            ""
          )
            .Trim();
        if (string.IsNullOrWhiteSpace(newPassword))
        {
          LogUpdate(
            "removing password"
          );
          user.RemovePassword();
        }
        else
        {
          users.jzkcs(
            user,
            newPassword
          );
          LogUpdate(
            "password changed"
          );
        }
      }
      else if (options.Password != null)
      {
        users.jzkcs(
          user,
          options.Password
        );
        LogUpdate(
          "password changed"
        );
      }
      if (options.PasswordAuth != null)
        user.PasswordAuth =
          options.PasswordAuth.Value;
      if (options.PasswordAuthMode != null)
      {
        user.PasswordAuthMode =
          options.PasswordAuthMode.Value;
      }
      string?
        windowsAccount;
      // The account name is trimmed and validated. A validation message aborts through svvnw.pqbyu
      // before the user's account, mode or auth settings are touched.
      if (!string.IsNullOrWhiteSpace(options.WindowsAccount))
      {
        windowsAccount =
          options.WindowsAccount.Trim();
        var accountError =
          User.ValidateWinAccount(windowsAccount);
        if (accountError != null)
          throw
            svvnw.pqbyu(
              new ArgumentException(
                accountError
              ),
              null
            );
        if (options.PasswordAuthMode == null)
          user.PasswordAuthMode =
            PasswordAuthMode.WindowsAndLocal;
        // Re-enables password authentication for the new account only when the caller did not
        // choose a value and it is currently disabled.
        if (options.PasswordAuth == null
          && user.PasswordAuth == AuthenticationMode.Disabled)
          user.PasswordAuth =
            AuthenticationMode.PasswordOrPublicKey;
        user.WindowsAccount =
          windowsAccount;
        // Impersonation defaults to on only when Windows password checking is active and auth is
        // PasswordOrPublicKey; an explicit --impersonate value wins.
        if (user.PasswordAuthWindowsActive && user.PasswordAuth == AuthenticationMode.PasswordOrPublicKey)
          user.Impersonate =
            options.Impersonate
            ?? true;
      }
      // Runs after the set step above, so giving both set and remove leaves the user without a
      // Windows account.
      if (options.RemoveWindowsAccount)
      {
        user.WindowsAccount = null;
        user.Impersonate = false;
      }
      // An explicit false simply turns impersonation off. True requires a Windows account and a
      // non-Local mode, checked against the user's state after the steps above.
      if (options.Impersonate is
      {
      })
      {
        if (options.Impersonate
          == false)
          user.Impersonate =
            false;
        else
        {
          if (user.WindowsAccount == null)
            throw svvnw.ftvwo(
              new ArgumentException(
                "--impersonate requires Windows account, use --win-account to specify an account"
              ),
              null
            );
          if (user.PasswordAuthMode == PasswordAuthMode.Local)
            throw svvnw.ftvwo(
              new ArgumentException(
                "--imperonate cannot be combined with local password only auth mode. Specify --password-auth-mode with Windows password or combine with --password-auth public-key-an-win-password (keeping local password authentication enabled)"
              ),
              null
            );
          // Logs a description chosen by the pair of current password auth and mode, only when
          // impersonation is being switched on. Explicit PasswordOrPublicKey cases are matched
          // before the wildcard cases.
          if (!user.Impersonate)
            switch ((user.PasswordAuth, user.PasswordAuthMode))
            {
              case (AuthenticationMode.PasswordOrPublicKey, PasswordAuthMode.Local):
                Log.Information(
                  "{account}: Mapping local user account to Windows user, users can use public key (to get the right account) and password (to be authenticated by the current password)",
                  user.WindowsAccount
                );
                break;
              case (AuthenticationMode.PasswordOrPublicKey, PasswordAuthMode.Windows):
              case (AuthenticationMode.PasswordOrPublicKey, PasswordAuthMode.WindowsAndLocal):
                Log.Information(
                  "{account}: Mapping local user account to Windows account using public keys.  This behavior is typically used for administrator accounts. No passwords are used to authenticate in the filesystem. Servers authenticate by public keys only unless password authentication is explicitely requested",
                  user.WindowsAccount
                );
                break;
              case (_, PasswordAuthMode.Local):
                Log.Information(
                  "{account}: Bypassing the Windows account with predefined private key, these users provide public key and neither password nor WindowsAuthentication is used.",
                  user.WindowsAccount
                );
                break;
              case (_, PasswordAuthMode.Windows):
              case (_, PasswordAuthMode.WindowsAndLocal):
                Log.Information(
                  "{account}: Bypassing the Windows account with predefined private key, these users provide public key and Windows password is used to access the filesystem",
                  user.WindowsAccount
                );
                break;
              default:
                throw new NotSupportedException();
            }
          user.Impersonate =
            true;
          user.PasswordAuth =
            AuthenticationMode.PasswordOrPublicKey;
          // A Local mode cannot stay with impersonation, so it is replaced by the requested mode
          // or WindowsAndLocal.
          if (user.PasswordAuthMode
            == PasswordAuthMode.Local)
            user.PasswordAuthMode =
              options.PasswordAuthMode
              ?? PasswordAuthMode.WindowsAndLocal;
        }
      }
      // True adds the web admin role only if missing, and false removes it only if present, so
      // repeated runs change nothing and log nothing.
      if (options.WebAdmin is
      {
      } webAdmin)
      {
        switch (webAdmin)
        {
          case true:
            if (!user.Roles.Contains("sftpetus"))
            {
              LogUpdate(
                "web admin role requested, adding {role}",
                "sftpetus"
              );
              user.Roles.Add(
                "sftpetus"
              );
            }
            break;
          default:
            if (user.Roles.Contains("sftpetus"))
            {
              LogUpdate(
                "removing {role}  web admin role",
                "sftpetus"
              );
              user.Roles.Remove(
                "sftpetus"
              );
            }
            break;
        }
      }
      PublicKeySection[] keysToRemove;
      IEnumerable<PublicKeySection>
        addedKeys;
      IEnumerable<PublicKeySection>
        loadedKeys;
      // A key is removed if any filter matches it: "*", a fingerprint prefix, or an algorithm
      // name. The removed keys are logged before the array is rebuilt.
      if (options.RemoveKeys != null
        && options.RemoveKeys.Any())
      {
        keysToRemove =
          user.Keys.Where(
            key =>
              options.RemoveKeys.Any(
                filter =>
                  MatchesKeyFilter(
                    key,
                    filter
                  )
              )
          )
          .ToArray();
        foreach (var key in keysToRemove)
          LogKey(
            key,
            text =>
              "removing " + text
          );
        user.Keys =
          user.Keys.Except(
            keysToRemove
          )
          .ToArray();
      }
      var keysAdded =
        false;
      PublicKeySection[] keptKeys,
        droppedKeys;
      // Replaces the key set. Existing keys equal by auxhu to a new key are kept, other existing
      // keys are dropped, and new keys not already kept are added.
      if (options.SetKeys != null
        && options.SetKeys.Any())
      {
        var newKeys =
          LoadKeys(
            options.SetKeys
          );
        keptKeys =
          user.Keys.Where(
            existing =>
              newKeys.Any(
                candidate =>
                  candidate.PublicKey.auxhu(existing.PublicKey)
              )
          )
          .ToArray();
        droppedKeys =
          user.Keys.Except(
            keptKeys
          )
          .ToArray();
        // A lazy query over newKeys and keptKeys. It is enumerated for logging, for the new array
        // and for the Any check, and gives the same result each time because neither source
        // changes.
        addedKeys =
          newKeys.Where(
            candidate =>
              !keptKeys.Any(
                kept =>
                  kept.PublicKey.auxhu(candidate.PublicKey)
              )
          );
        foreach (var key in keptKeys)
          LogKey(
            key,
            text =>
              "keeping " + text + " (already added)"
          );
        foreach (var key in droppedKeys)
          LogKey(
            key,
            text =>
              "removing " + text
          );
        foreach (var key in addedKeys)
          LogKey(
            key,
            text =>
              "adding " + text
          );
        user.Keys =
          user.Keys.Except(
            droppedKeys
          )
          .Concat(
            addedKeys
          )
          .ToArray();
        if (addedKeys.Any())
          keysAdded =
            true;
      }
      // Adds keys without duplicating any already on the user, including ones just set above.
      // Files whose keys already exist are logged as kept.
      if (options.AddKeys != null
        && options.AddKeys.Any())
      {
        loadedKeys =
          LoadKeys(
            options.AddKeys
          );
        var newKeys =
          loadedKeys.Where(
            candidate =>
              !user.Keys.Any(
                existing =>
                  existing.PublicKey.auxhu(candidate.PublicKey)
              )
          )
          .ToArray();
        // Despite the variable's name, this holds the loaded keys that were already present, which
        // the loop below logs as kept.
        addedKeys =
          loadedKeys.Except(
            newKeys
          );
        foreach (var key in newKeys)
          LogKey(
            key,
            text =>
              "adding " + text
          );
        foreach (var key in addedKeys)
          LogKey(
            key,
            text =>
              "keeping " + text + " (already added)"
          );
        if (newKeys.Length != 0)
          keysAdded =
            true;
        user.Keys =
          user.Keys.Concat(
            newKeys
          )
          .ToArray();
      }
      // Newly added keys turn on key authentication only when it was disabled and the caller did
      // not pass --key-auth.
      if (keysAdded
        && options.KeyAuth == null
        && user.PublicKeyAuth == AuthenticationMode.Disabled)
      {
        user.PublicKeyAuth =
          AuthenticationMode.PasswordOrPublicKey;
      }
      // An empty key set forces key authentication off, unless the caller explicitly asked to
      // enable it, which throws.
      if (user.Keys.Length == 0)
      {
        if (options.KeyAuth != null && options.KeyAuth != AuthenticationMode.Disabled)
          throw new ArgumentException(
            "At least one key must be specified for public key authentication (see --key switch)."
          );
        else
          user.PublicKeyAuth =
            AuthenticationMode.Disabled;
      }
      // An explicit key-auth value is applied last, so it overrides the automatic enabling and
      // disabling above.
      if (options.KeyAuth is
      {
      } keyAuth)
        user.PublicKeyAuth =
          keyAuth;
      // Throws when password auth is being enabled and either ichdy.bmqis holds for the mode with
      // no Windows account, or the mode is Local with no password set.
      if (options.PasswordAuth != null
        && options.PasswordAuth
          != AuthenticationMode.Disabled
        && (
          !(
            !ichdy.bmqis(
              user.PasswordAuthMode
            )
            || user.WindowsAccount != null
          )
          || (user.PasswordAuthMode == PasswordAuthMode.Local
            && !user.HasPasswordSet)))
      {
        throw svvnw.ftvwo(
          new ArgumentException(
            "Password authentication will be enabled for the user, but there is no password set. Add a new one with --password or --prompt-for-password."
          ),
          null
        );
      }
      // Checked again after all key changes, because removals above may have emptied the key set.
      if (options.KeyAuth != null
        && options.KeyAuth
        != AuthenticationMode.Disabled
        && user.Keys.Length == 0)
      {
        throw new ArgumentException(
          "Public key authentication will be enabled for the user, but there is no public key added. Add a new one with --add-key at least one public key."
        );
      }
      users.pseun(
        user
      );
    }

    /// <summary>
    /// Prints one mapping as a highlighted "virtual =&gt; " segment followed by the physical path,
    /// both escaped. It writes no newline, so callers decide how to separate mappings.
    /// </summary>
    internal static void PrintPathMapping(
      PathMapping mapping
    ) =>
      AnsiConsole.Markup(
        "[white on blue] "
        + mapping.VirtualPath.EscapeMarkup()
        + " => [/]"
        + mapping.PhysicalPath.EscapeMarkup()
        + "[/]"
      );

    /// <summary>
    /// "*" matches every key, and any fingerprint prefix matches, including a single character.
    /// Otherwise the algorithm name must match in full, ignoring case.
    /// </summary>
    bool MatchesKeyFilter(
      PublicKeySection key,
      string filter
    )
    {
      if (filter == "*")
        return true;
      if (key
        .FingerprintString
        .StartsWith(
          filter
        ))
        return true;
      if (string.Equals(
        key.Algorithm,
        filter,
        StringComparison.InvariantCultureIgnoreCase
      ))
        return true;
      return false;
    }

    /// <summary>
    /// Reads keys from each path in order and collects every failure instead of stopping at the
    /// first. If any file failed, each error message is logged and the first exception is rethrown
    /// through svvnw.demjc. Otherwise the loop breaks after one pass and the keys are returned.
    /// </summary>
    ICollection<PublicKeySection> LoadKeys(
      IEnumerable<string> paths
    )
    {
      var keys =
        new List<PublicKeySection>();
      var errors =
        new List<Exception>();
      while (true)
      {
        foreach (var entry in paths)
        {
          var path =
            entry;
          try
          {
            keys.AddRange(
              PublicKeySection.LoadFromFile(
                path
              )
            );
          }
          catch (Exception ex)
          {
            errors.Add(
              ex
            );
          }
        }
        if (errors.Count <= 0)
          break;
        foreach (var error in errors)
          Log.Error(
            error.Message
          );
        throw
          svvnw.demjc(
            errors[0],
            null
          );
      }
      return keys;
    }
  }
}
