/*
 * Handles the command-line user commands: add, list, inspect, delete and update. Each command
 * takes parsed options, rejects conflicting combinations, changes a User object and, for add and
 * update, stores it through the injected user manager as the last step. List reads the stored
 * users and the login history together, and uses the login handler to decide which users to show
 * as locked out. The services overview is resolved only when add is given a root directory, so the
 * new mapping can be checked against the session factory's working directory. In update the order
 * of steps matters: removals run before sets, sets before adds, and the viability checks run after
 * every auth-related change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp.Handlers;
using Rebex.SftpServer.ConsoleApp.Services;
using Rebex.SftpServer.ConsoleApp.Ssh;
using Rebex.SftpServer.ConsoleApp.Users;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Spectre.Console;
using static Rebex.SftpServer.ConsoleApp.Strings;
using static Rebex.SftpServer.ConsoleApp.Program;
using ConsoleColor = System.ConsoleColor;
using UserUpdateCliOptions = Rebex.SftpServer.ConsoleApp.Cli.UserUpdateCliOptions;

namespace Rebex.SftpServer.ConsoleApp.Cli
{
	public class UserServices
	{
		private readonly IUserManager _userManager;
		private readonly IUserLoginHistoryStorage _loginHistoryStorage;
		private readonly ILoginHandler _loginHandler;
		/// <summary>
		/// Held as a factory rather than a value; AddByCli calls it only when a root directory is
		/// given.
		/// </summary>
		private readonly Func<IServicesOverview> _lazyServicesOverview;

		/// <summary>
		/// Every dependency is required; a null argument throws ArgumentNullException before any
		/// field is used.
		/// </summary>
		public UserServices(
			IUserManager userManager,
			ILoginHandler alp,
			IUserLoginHistoryStorage lhStore,
			Func<IServicesOverview> fServicesOverview)
		{
			_loginHandler = alp ?? throw new ArgumentNullException(nameof(alp));
			_lazyServicesOverview = fServicesOverview ?? throw new ArgumentNullException(nameof(fServicesOverview));
			_loginHistoryStorage = lhStore ?? throw new ArgumentNullException(nameof(lhStore));
			_userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
		}

		/// <summary>
		/// All option conflicts are checked before the user object is filled in, and AddUser runs
		/// last, so any exception thrown in between leaves nothing stored.
		/// </summary>
		public void AddByCli(UserAddCliOptions cliOptions)
		{
			var user = new User(cliOptions.Username);

			// password ~ manual input
			if (cliOptions.PromptForPassword)
			{
				// Prompting for a password and passing one on the command line cannot both be
				// used.
				if (cliOptions.Password != null)
					throw new ArgumentException(string.Format(S_ERR_CANNOT_COMBINE_OPTIONS_WHAT_AND_WHAT, S_O_DESCRIPTION_PROMPT_FOR_PASSWORD, 'p')).AsUserError();
			}

			if (cliOptions.Password != null && cliOptions.PasswordHash != null)
			{
				throw new ArgumentException(S_ERR_CANNOT_COMBINE_OPTIONS_PW_HASH).AsUserError();
			}

			// password ~ (-p x --pwhash x)
			if (cliOptions.PromptForPassword && cliOptions.PasswordHash != null)
			{
				throw new ArgumentException(string.Format(S_ERR_CANNOT_COMBINE_OPTIONS_WHAT_AND_WHAT, S_O_DESCRIPTION_SET_PASSWORD, 'p')).AsUserError();
			}

			// password-auth ~ ((-p x or --pwhash x) and (--winacc x))
			if ((cliOptions.PromptForPassword || cliOptions.Password != null || cliOptions.PasswordHash != null)
				&& cliOptions.WinAccount != null)
			{
				throw new ArgumentException(S_ERR_CANNOT_COMBINE_OPTIONS_PW_AUTH_AND_WINACC).AsUserError();
			}

			// password auth enabled, but neither a password nor a windows account given
			if (!cliOptions.PromptForPassword && cliOptions.Password == null
				&& cliOptions.PasswordHash == null
				&& cliOptions.PasswordAuth != AuthenticationMode.Disabled
				&& cliOptions.PasswordAuth != null
				&& cliOptions.WinAccount == null)
			{
				throw new ArgumentException(S_ERR_PW_MODE_BUT_NO_PW).AsUserError();
			}

			// winacc ~ (--impers and not --winacc)
			if (cliOptions.Impersonate == true)
			{
				if (cliOptions.WinAccount == null)
					throw new ArgumentException(S_ERR_CANNOT_IMPERSONATE_ANON_USER).AsUserError();

				// Impersonation is accepted only when password auth is Enabled or left
				// unspecified.
				if (cliOptions.PasswordAuth != null && cliOptions.PasswordAuth != AuthenticationMode.Enabled)
					throw new ArgumentException(S_ERR_IMPERSONATE_DOES_NOT_MEAN_KEYAUTH).AsUserError();
			}

			// winacc ~ (no --impers and --authpw other than enabled)
			if (cliOptions.WinAccount != null && cliOptions.Impersonate == null
				&& cliOptions.PasswordAuth != null
				&& cliOptions.PasswordAuth != AuthenticationMode.Enabled)
			{
				throw new ArgumentException(S_ERR_ADD_WINACC_BUT_NOTHING_ELSE).AsUserError();
			}

			PasswordHash hashFromCli = null;

			if (cliOptions.PasswordHash != null)
			{
				// TryParse returns an error text, or null on success; that text is appended to the
				// user-facing message.
				var err = PasswordHashParser.TryParse(cliOptions.PasswordHash, out hashFromCli);
				if (err != null)
					throw new ArgumentException($"{S_ERR_CLI_DATA_INVALID_PASSWORD_HASH}{err}").AsUserError();
			}

			var password = cliOptions.Password;

			if (cliOptions.PromptForPassword)
			{
				// Prompting together with --password was rejected above, so password is null here
				// and the loop asks at least once, repeating until the answer is not blank.
				while (string.IsNullOrWhiteSpace(password))
				{
					password = AskService.AskUser(S_Q_PASSWORD_PROMPT, S_Q_PASSWORD_PROMPT_ERR, S_Q_PASSWORD_PROMPT_CONFIRM);
				}
			}

			// True when any credential was supplied, either a plain password or a parsed hash;
			// earlier checks allow only one of the two.
			var setPass = password != null || hashFromCli != null;

			if (password != null)
			{
				_userManager.SetPassword(user, password);
			}

			if (hashFromCli != null)
			{
				user.PasswordHash = hashFromCli;

				// These are warnings only, so a weak hash or a short or empty salt is still
				// stored.
				if (hashFromCli.HashingAlgorithm == HashingAlgorithmId.MD5)
					ConsoleUtil.Log.Warn(S_WARN_USING_MD5_PW_HASH);

				if (hashFromCli.SaltOrNonce.Length == 0)
					ConsoleUtil.Log.Warn(S_WARN_USING_EMPTY_SALT);
				else if (hashFromCli.SaltOrNonce.Length < 8)
					ConsoleUtil.Log.Warn(S_ERR_SALT_TOO_SHORT);
			}

			// ReSharper disable once InvertIf
			if (setPass)
			{
				// An explicit --authpw of Disabled together with a password only warns, and the
				// password is still stored.
				if (cliOptions.PasswordAuth == AuthenticationMode.Disabled)
					ConsoleUtil.Log.Warn(S_WARN_AUTHPW_NONE_PW_SET);

				user.PasswordAuthMode = PasswordAuthMode.SavedPassword;
			}

			// A Windows account cannot be combined with a password or hash (rejected above), so
			// this block and the saved-password block never both apply.
			if (cliOptions.WinAccount != null)
			{
				user.WindowsAccount = cliOptions.WinAccount;
				user.PasswordAuthMode = cliOptions.PasswordAuthMode ?? PasswordAuthMode.StrictSystemProcedure;
				user.ImpersonateAccount = cliOptions.Impersonate ?? true;
				user.PasswordAuth = cliOptions.PasswordAuth ?? AuthenticationMode.Enabled;
			}

			user.PublicKeys = cliOptions.Keys != null
				? ParseKeys(cliOptions.Keys).ToArray()
				: Array.Empty<PublicKey>();

			// Keys with key auth disabled only produce a warning, but key auth explicitly enabled
			// with no keys is an error.
			if (user.PublicKeys.Length != 0)
			{
				if (cliOptions.KeyAuth == AuthenticationMode.Disabled)
					ConsoleUtil.Log.Warn(S_WARN_KEYS_SET_BUT_AUTH_NONE);
			}
			else
			{
				if (cliOptions.KeyAuth != null && cliOptions.KeyAuth != AuthenticationMode.Disabled)
				{
					throw new ArgumentException(S_ERR_NO_KEYS_BUT_AUTH_SET).AsUserError();
				}
			}

			// For example, with only --winacc given, havePw is true and password auth defaults to
			// Enabled; with only keys given, it defaults to Disabled.
			var havePw = (password != null || cliOptions.PasswordHash != null) || cliOptions.WinAccount != null;

			user.PasswordAuth = cliOptions.PasswordAuth ?? (havePw ? AuthenticationMode.Enabled : AuthenticationMode.Disabled);
			user.KeyAuth = cliOptions.KeyAuth ?? (user.PublicKeys.Length != 0 ? AuthenticationMode.Enabled : AuthenticationMode.Disabled);

			if (cliOptions.WebAdmin == true)
				user.Permissions = SSHerd.AddItem(user.Permissions, Permissions.WebAdmin);

			if (cliOptions.RootDirectory != null)
			{
				// The access level comes from the explicit file-access option if given, otherwise
				// from the read-only flag (ReadOnly), otherwise FullAccess.
				var pm = new PathMapping(HandlerStrings.S_DEFAULT_VPATH, cliOptions.RootDirectory, FileAccessRights.FullAccess)
				{
					FileAccess = cliOptions.SetFileAccess ?? (cliOptions.ReadOnly ? FileAccessRights.ReadOnly : FileAccessRights.FullAccess)
				};

				// The access check runs relative to the factory's working directory, and only when
				// the factory is a SessionFactory; for any other factory type it is skipped.
				if (_lazyServicesOverview().SessionFactory is SessionFactory sf)
				{
					FsUtil.AssertCanAccessWithExceptions(sf.WorkingDirectory, pm.PhysicalPath, pm.FileAccess);
				}

				user.PathMappings = SSHerd.AddItem(user.PathMappings, pm);
			}
			else
			{
				// A missing root directory is only logged; the user is still created without a
				// path mapping.
				ConsoleUtil.Log.Error(S_WARN_NO_PATH_MAPPING);
			}

			user.ShellInfo.ShellType = cliOptions.ShellType;
			// Missing shell home directories and shell executables are logged but do not stop the
			// user from being added.
			var sharedHomedirPath = QuirkyShell.NormalizePath(cliOptions.ShellHomeDirectory);
			user.ShellInfo.HomeDirectoryPath = sharedHomedirPath;

			if (sharedHomedirPath != null && !Directory.Exists(sharedHomedirPath))
				ConsoleUtil.Log.Error(S_ERR_HOMEDIR_NOT_EXISTING_QMK + sharedHomedirPath.EscapeMarkup() + S_ERR_HOMEDIR_NOT_EXISTING_M);

			var shellPath = QuirkyShell.NormalizePath(cliOptions.ShellPath);
			user.ShellInfo.ShellPath = shellPath;

			if (shellPath != null && !File.Exists(shellPath))
				ConsoleUtil.Log.Error(S_ERR_SHELL_EXEC_NOT_EXISTING_QMK + shellPath.EscapeMarkup() + S_ERR_SHELL_EXEC_NOT_EXISTING_M);

			_userManager.AddUser(user);
			ConsoleUtil.Log.Info(S_USER_REG_SUCCESS + user.Username.EscapeMarkup() + S_MARKUP_END);
		}

		/// <summary>
		/// Users and login history are each fetched once; every user is then matched against the
		/// history by name, ignoring case.
		/// </summary>
		public void ListByCli(UserListCliOptions cliOptions)
		{
			#region Get Data

			var usr = _userManager.GetUsers();
			var lh = _loginHistoryStorage.GetLoginHistory();

			#endregion

			// Returning early also keeps the Max call below from throwing on an empty sequence.
			if (usr.Count == 0) return;

			#region Compute some values

			// Used in verbose mode to pad names into one column; for "ann" and "bobby", max is 5
			// and "ann" is printed as "ann  ".
			var max = usr.Max(x => x.Username.Length);

			#endregion

			#region Printer

			// ReSharper disable once ForeachCanBePartlyConvertedToQueryUsingAnotherGetEnumerator
			foreach (var user in usr)
			{
				// A user with no history entry counts as not locked; with several matching
				// entries, only the first is consulted.
				var locked = lh.FirstOrDefault(x => string.Equals(x.Username, user.Username, StringComparison.InvariantCultureIgnoreCase))?
					.IsLockedOut(_loginHandler) ?? false;

				if (!cliOptions.Verbose)
				{
					AnsiConsole.MarkupLine(S_CLI_USER_LIST_LINE_START
						+ (locked ? S_CLI_USER_LIST_COLOR_LOCKED : S_CLI_USER_LIST_COLOR_NORMAL)
						+ S_CLI_USER_LIST_LINE_NAME + user.Username.EscapeMarkup() + S_MARKUP_END);
					continue;
				}

				#region Print this user

				var isWebAdmin = user.Permissions.Contains(Permissions.WebAdmin);
				var paddedName = user.Username.PadRight(max);
				// Locked wins over admin when choosing the colour; the L and * marks show both
				// states side by side.
				var color = locked ? S_CLI_USER_LIST_COLOR_LOCKED : isWebAdmin ? S_CLI_USER_LIST_COLOR_ADMIN : S_CLI_USER_LIST_COLOR_NORMAL;
				var lockMark = locked ? 'L' : ' ';
				var adminMark = isWebAdmin ? '*' : ' ';
				AnsiConsole.Markup(string.Format(S_CLI_USER_LIST_VERBOSE_FMT, color, lockMark, adminMark, paddedName.EscapeMarkup()));

				// Mappings are printed on the user's line, separated by a separator; a user
				// without mappings shows only the name.
				for (var index = 0; index < user.PathMappings.Count; index++)
				{
					if (index > 0) Console.Write(S_CLI_USER_LIST_ROW_SEP);
					PrintPathMap(user.PathMappings[index]);
				}

				Console.WriteLine();

				#endregion
			}

			#endregion
		}

		public void InspectByCli(UserInspectCliOptions cliOptions)
		{
			#region Try find user

			// A missing user is reported through CliErrors before the formatter runs.
			var found = _userManager.TryGetUserByName(cliOptions.Username, out var user);

			if (!found)
			{
				CliErrors.UserNotFound(cliOptions.Username);
			}

			#endregion

			#region Display

			ConsoleUtil.Screen.Print(UserFormatter.FormatForInspect(user, cliOptions.Query));

			#endregion
		}

		public void DeleteByCli(UserDeleteCliOptions cliOptions)
		{
			// The boolean returned by DeleteUser decides between the success message and the error
			// message; no exception is thrown when the name is missing.
			if (_userManager.DeleteUser(cliOptions.Username))
			{
				ConsoleUtil.Log.Info(S_DELETE_USER_SUCCESS + cliOptions.Username.EscapeMarkup() + S_DELETE_USER_SUCCESS_E);
			}
			else
			{
				ConsoleUtil.Log.Error(
					S_DELETE_USER_CRITICALFAIL + cliOptions.Username.EscapeMarkup() +
					S_DELETE_USER_CRITICALFAIL_I);
			}
		}

		/// <summary>
		/// Each option is applied only when it was given, in a fixed order, and UpdateUser runs
		/// only after every check below has passed.
		/// </summary>
		public void UpdateByCli(UserUpdateCliOptions cliOptions)
		{
			// ReSharper disable InconsistentNaming

			#region Try find user

			if (!_userManager.TryGetUserByName(cliOptions.Username, out var user))
				throw new KeyNotFoundException(S_ERR_USER_UPDATE_USER_NOT_FOUND_QMK + cliOptions.Username + S_ERR_USER_UPDATE_USER_NOT_FOUND_M).AsUserError();

			#endregion

			// Logs an info line naming the user followed by the given text; the steps below call
			// it to report each change they apply.
			void logNoEffect(string what) => ConsoleUtil.Log.Info(S_WARN_USER_CMD_NO_EFFECT_QMK + cliOptions.Username.EscapeMarkup() + S_WARN_USER_CMD_NO_EFFECT_M + what);

			#region Things that cannot happen
			{
				// These combinations are rejected before anything on the user is changed.
				if (cliOptions.Impersonate == true)
				{
					if (cliOptions.RemoveWindowsAccount)
						throw new ArgumentException(S_ERR_CANNOT_COMBINE_OPTIONS_WINACC).AsUserError();

					if (cliOptions.PasswordAuth != null && cliOptions.PasswordAuth != AuthenticationMode.Enabled)
						throw new ArgumentException(S_ERR_IMPERSONATE_DOES_NOT_SUPPORT_AUTHPW_NONE);

					if (cliOptions.PromptForPassword || cliOptions.Password != null)
						throw new ArgumentException(S_ERR_IMPERSONATE_DOES_NOT_SUPPORT_PASSWORD_SET);

					if (cliOptions.PasswordAuthMode == PasswordAuthMode.SavedPassword)
						throw new ArgumentException(S_ERR_IMPERSONATE_DOES_NOT_SUPPORT_AUTHPWMODE_NONE);
				}
			}
			#endregion

			#region Remove shitezzz

			// Clearing the hash under SavedPassword mode leaves nothing to check a password
			// against, so password auth is switched off as well.
			if (cliOptions.RemovePassword)
			{
				logNoEffect(S_E_USER_NO_SAVED_PASSWORD);
				user.PasswordHash = null;

				if (user.PasswordAuthMode == PasswordAuthMode.SavedPassword)
					user.PasswordAuth = AuthenticationMode.Disabled;
			}

			#endregion

			#region Set pass

			// The prompt takes priority over --password, which is used only when no prompt was
			// requested.
			if (cliOptions.PromptForPassword)
			{
				var passwordFromUser = AskService.AskUser(S_Q_PASSWORD_PROMPT, S_Q_PASSWORD_PROMPT_ERR, S_Q_PASSWORD_PROMPT_CONFIRM).Trim();
				// an answer of only spaces clears the saved password
				if (string.IsNullOrWhiteSpace(passwordFromUser))
				{
					logNoEffect(S_E_USER_NO_SAVED_PASSWORD);
					user.PasswordHash = null;
				}
				else
				{
					_userManager.SetPassword(user, passwordFromUser);
					logNoEffect(S_E_A_PASSWORD);
				}
			}
			else if (cliOptions.Password != null)
			{
				_userManager.SetPassword(user, cliOptions.Password);
				logNoEffect(S_E_A_PASSWORD);
			}
			#endregion
			#region Non-key auth things 1/3

			// Explicit auth values are applied before the Windows account step so that it can tell
			// whether they were given.
			if (cliOptions.PasswordAuth != null)
				user.PasswordAuth = cliOptions.PasswordAuth.Value;

			if (cliOptions.PasswordAuthMode != null)
				user.PasswordAuthMode = cliOptions.PasswordAuthMode.Value;

			#endregion
			#region Set winAccount
			{
				// The name is trimmed and validated first; mode defaults to StrictSystemProcedure
				// unless given, and password auth is switched on only if it was off and not set
				// explicitly.
				if (!string.IsNullOrWhiteSpace(cliOptions.WindowsAccount))
				{
					var winname = cliOptions.WindowsAccount.Trim();
					var err = User.TryValidateAccountName(winname);
					if (err != null) throw new ArgumentException(err).Escalate();

					if (cliOptions.PasswordAuthMode == null)
						user.PasswordAuthMode = PasswordAuthMode.StrictSystemProcedure;

					if (cliOptions.PasswordAuth == null && user.PasswordAuth == AuthenticationMode.Disabled)
						user.PasswordAuth = AuthenticationMode.Enabled;

					user.WindowsAccount = winname;

					// Impersonation defaults to true, but only for a Windows user with password
					// auth enabled.
					if (user.IsWindowsUser && user.PasswordAuth == AuthenticationMode.Enabled)
					{
						user.ImpersonateAccount = cliOptions.Impersonate ?? true;
					}
				}
			}
			#endregion
			#region RemoveWinAcc

			// Runs after the set step, so giving both a new account and removal leaves the user
			// without an account.
			if (cliOptions.RemoveWindowsAccount)
			{
				user.WindowsAccount = null;
				user.ImpersonateAccount = false;
			}

			#endregion
			#region Impersonate

			// --no-impersonate only clears the flag, while turning impersonation on needs an
			// account and, under SavedPassword, a stored hash.
			if (cliOptions.Impersonate != null)
			{
				if (cliOptions.Impersonate == false)
				{
					user.ImpersonateAccount = false;
				}
				else
				{
					// anonymous user
					if (user.WindowsAccount == null)
						throw new ArgumentException(S_ERR_IMPERSONATE_FNF_ANON_USER).AsUserError();

					// SavedPassword is rejected only when no password hash is stored.
					if (user.PasswordAuthMode == PasswordAuthMode.SavedPassword && user.PasswordHash == null)
						throw new ArgumentException(S_ERR_IMPERSONATE_NO_PASSWORD_SET).AsUserError();

					// The info message is printed only when impersonation is being newly turned
					// on, and the (auth, mode) pair selects its wording; for example, Disabled
					// with StrictSystemProcedure takes the password-off branch.
					if (!user.ImpersonateAccount)
					{
						switch ((user.PasswordAuth, user.PasswordAuthMode))
						{
							case (AuthenticationMode.Enabled, PasswordAuthMode.SavedPassword):
								ConsoleUtil.Log.Info(S_USER_IMPERSONATE_WARN_MMM_1 + user.WindowsAccount + S_USER_IMPERSONATE_WARN_MMM_2);
								break;
							case (AuthenticationMode.Enabled, PasswordAuthMode.StrictSystemProcedure):
							case (AuthenticationMode.Enabled, PasswordAuthMode.AllowUnprotectedProfile):
								ConsoleUtil.Log.Info(S_USER_IMPERSONATE_WARN_MMM_1 + user.WindowsAccount + S_MARKUP_END);
								break;
							case (_, PasswordAuthMode.SavedPassword):
								ConsoleUtil.Log.Info(S_USER_IMPERSONATE_WARN_MMM_1 + user.WindowsAccount + S_USER_IMPERSONATE_WARN_MST_WORKER_2);
								break;
							case (_, PasswordAuthMode.StrictSystemProcedure):
							case (_, PasswordAuthMode.AllowUnprotectedProfile):
								ConsoleUtil.Log.Info(S_USER_IMPERSONATE_WARN_MMM_1 + user.WindowsAccount + S_USER_IMPERSONATE_WARN_PW_OFF);
								break;
							// Any mode value outside the three listed stops the update with
							// NotSupportedException.
							default: throw new NotSupportedException();
						}
					}

					// Impersonation forces password auth on, and a SavedPassword mode is moved to
					// the given mode, or StrictSystemProcedure if none was given.
					user.ImpersonateAccount = true;
					user.PasswordAuth = AuthenticationMode.Enabled;

					if (user.PasswordAuthMode == PasswordAuthMode.SavedPassword)
						user.PasswordAuthMode = cliOptions.PasswordAuthMode ?? PasswordAuthMode.StrictSystemProcedure;
				}
			}
			#endregion

			#region Non-key auth things 2/3
			// --webadmin
			if (cliOptions.WebAdmin == true)
			{
				// The log line and the permission change happen only when the state actually
				// changes, so repeating --webadmin is silent.
				if (!user.Permissions.Contains(Permissions.WebAdmin))
				{
					logNoEffect(S_E_A + Permissions.WebAdmin.EscapeMarkup() + S_MARKUP_END);
					user.Permissions = SSHerd.AddItem(user.Permissions, Permissions.WebAdmin);
				}
			}
			else if (cliOptions.WebAdmin == false) // --no-webadmin
			{
				if (user.Permissions.Contains(Permissions.WebAdmin))
				{
					logNoEffect(S_E_NO + Permissions.WebAdmin.EscapeMarkup() + S_MARKUP_END);
					user.Permissions = SSHerd.RemoveItem(user.Permissions, Permissions.WebAdmin);
				}
			}

			#endregion

			#region remove / set / add keys

			var hadKeys = false;
			// Builds a line from the key's long form, algorithm and fingerprint, then lets the
			// caller's function wrap it with a prefix or suffix before logging.
			void LogNoEffectOrKeyOperationSPC(PublicKey key, Func<string, string> fge)
			{
				var status = fge(string.Format(S_LOG_KEY_d1_d_d, key.KeyLongForm, key.Algorithm, KeyUtil.GenerateFingerprintForDisplay(key, false)));
				logNoEffect(status);
			}

			// Each pattern can match many keys, for example every key of one algorithm; all
			// matches are logged and then removed.
			if (cliOptions.RemoveKeys != null && cliOptions.RemoveKeys.Any())
			{
				var toDel = user.PublicKeys
					.Where(x => cliOptions.RemoveKeys.Any(y => MatchesViaKeyType(x, y)))
					.ToArray();

				foreach (var key in toDel)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_UNKNOWN_KEY + sn);

				user.PublicKeys = user.PublicKeys.Except(toDel).ToArray();
			}

			// For example, with existing keys {A,B} and --set {B,C}, B is kept, A is deleted and C
			// is added, giving {B,C}.
			if (cliOptions.SetKeys != null && cliOptions.SetKeys.Any())
			{
				var newKeys = ParseKeys(cliOptions.SetKeys);
				var toKeep = user.PublicKeys
					.Where(x => newKeys.Any(y => y.ReferencesKey(x))).ToArray();

				var toDel = user.PublicKeys.Except(toKeep).ToArray();
				var toAdd = newKeys.Where(
					x => !toKeep.Any(y => y.ReferencesKey(x))
				).ToArray();

				foreach (var key in toKeep)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_KEY_UNK_QMA + sn + S_ERR_USER_UPDATE_KEY_UNK_M);

				foreach (var key in toDel)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_KEY_REMOVED + sn);

				foreach (var key in toAdd)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_KEY_ADDED + sn);

				user.PublicKeys = user.PublicKeys.Except(toDel).Concat(toAdd).ToArray();

				if (toAdd.Length != 0)
					hadKeys = true;
			}
			
			if (cliOptions.AddKeys != null && cliOptions.AddKeys.Any())
			{
				// Keys already present are reported as unchanged, and only the others are
				// appended.
				var toAdd = ParseKeys(cliOptions.AddKeys);
				var realAdd = toAdd.Where(key => !user.PublicKeys.Any(y => y.ReferencesKey(key))).ToArray();
				var unev = toAdd.Except(realAdd);

				foreach (var key in realAdd)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_KEY_ADDED + sn);

				foreach (var key in unev)
					LogNoEffectOrKeyOperationSPC(key, sn => S_ERR_USER_UPDATE_KEY_UNK_QMA + sn + S_ERR_USER_UPDATE_KEY_UNK_M);

				if (realAdd.Length != 0)
					hadKeys = true;

				user.PublicKeys = user.PublicKeys.Concat(realAdd).ToArray();
			}

			// Key auth is switched on automatically only when keys were added, no explicit
			// key-auth value was given and key auth is currently disabled.
			if (hadKeys && cliOptions.KeyAuth == null && user.KeyAuth == AuthenticationMode.Disabled)
			{
				user.KeyAuth = AuthenticationMode.Enabled;
			}
			#endregion

			#region Non-key auth things 3/3

			// With no keys left, key auth is forced to Disabled, and an explicit non-disabled
			// value is rejected.
			if (user.PublicKeys.Length == 0)
			{
				if (cliOptions.KeyAuth != null && cliOptions.KeyAuth != AuthenticationMode.Disabled) throw new ArgumentException(S_MUST_SPECIFY_KEYS_OR_AUTH_NONE);
				user.KeyAuth = AuthenticationMode.Disabled;
			}

			if (cliOptions.KeyAuth != null)
				user.KeyAuth = cliOptions.KeyAuth.Value;
			#endregion

			#region Assert viability (After)
			{
				// Assert that user is still "password viable"
				if (cliOptions.PasswordAuth != null && cliOptions.PasswordAuth != AuthenticationMode.Disabled)
				{
					if (user.PasswordAuthMode.RequiresWindowsAccount() && user.WindowsAccount == null
						|| user.PasswordAuthMode == PasswordAuthMode.SavedPassword && user.PasswordHash == null)
					{
						throw new ArgumentException(S_PASSWORD_AUTH_NO_PASSWORD_SET).AsUserError();
					}
				}

				if (cliOptions.KeyAuth != null && cliOptions.KeyAuth != AuthenticationMode.Disabled)
				{
					if (user.PublicKeys.Length == 0)
						throw new ArgumentException(S_KEY_AUTH_NO_KEY_SET);
				}
			}
			#endregion

			#region Shell settings

			// Default maps to null, which clears any explicit shell type; the change is logged
			// only when the value differs.
			if (cliOptions.ShellType.HasValue)
			{
				ShellType? stype = cliOptions.ShellType.Value switch
				{
					UserUpdateCliOptions.ShellTypeExtended.Default => null,
					UserUpdateCliOptions.ShellTypeExtended.None => ShellType.None,
					UserUpdateCliOptions.ShellTypeExtended.Legacy => ShellType.Legacy,
					UserUpdateCliOptions.ShellTypeExtended.Terminal => ShellType.Term,
					_ => throw new ArgumentOutOfRangeException()
				};

				if (user.ShellInfo.ShellType != stype)
					logNoEffect(S_MSG_SHELL_TYPE + (stype?.ToString().ToLowerInvariant() ?? S_MSG_SHELL_TYPE_DEFAULT) + S_MARKUP_END);

				user.ShellInfo.ShellType = stype;
			}

			// As in add, a path that does not exist is logged but still stored.
			if (cliOptions.ShellPath != null)
			{
				var normalizedShellPath = QuirkyShell.NormalizePath(cliOptions.ShellPath);
				user.ShellInfo.ShellPath = normalizedShellPath;

				if (normalizedShellPath != null && !File.Exists(normalizedShellPath))
					ConsoleUtil.Log.Error(S_ERR_SHELL_EXEC_NOT_EXISTING_QMK + normalizedShellPath.EscapeMarkup() + S_ERR_SHELL_EXEC_NOT_EXISTING_M);
			}

			if (cliOptions.ShellHomeDirectory != null)
			{
				var normalizedHomedirPath = QuirkyShell.NormalizePath(cliOptions.ShellHomeDirectory);
				user.ShellInfo.HomeDirectoryPath = normalizedHomedirPath;

				if (normalizedHomedirPath != null && !Directory.Exists(normalizedHomedirPath))
					ConsoleUtil.Log.Error(S_ERR_HOMEDIR_NOT_EXISTING_QMK + normalizedHomedirPath.EscapeMarkup() + S_ERR_HOMEDIR_NOT_EXISTING_M);
			}

			#endregion

			_userManager.UpdateUser(user);
		}

		/// <summary>
		/// A key matches if the pattern is the match-all token, a prefix of its displayed
		/// fingerprint (case-sensitive), or its algorithm name (case-insensitive).
		/// </summary>
		private bool MatchesViaKeyType(PublicKey key, string friendlyKeyTypeString)
		{
			if (friendlyKeyTypeString == S_KEY_MATCH_ALL)
				return true;

			// fingerprint prefix
			if (KeyUtil.GenerateFingerprintForDisplay(key, false).StartsWith(friendlyKeyTypeString))
				return true;

			// or exact algorithm name
			if (string.Equals(key.Algorithm.ToString(), friendlyKeyTypeString, StringComparison.InvariantCultureIgnoreCase))
				return true;

			return false;
		}

		/// <summary>
		/// One argument may yield several keys; every failure is logged first, and then the first
		/// failure is rethrown, so callers never get a partial list.
		/// </summary>
		private ICollection<PublicKey> ParseKeys(IEnumerable<string> fromCli)
		{
			List<PublicKey> keys = new List<PublicKey>();
			List<Exception> exceptions = new List<Exception>();

			foreach (var k in fromCli)
			{
				try
				{
					keys.AddRange(KeyUtil.ParseKeyArgument(k));
				}
				catch (Exception inner)
				{
					exceptions.Add(inner);
				}
			}

			if (exceptions.Count > 0)
			{
				foreach (var ex in exceptions)
					ConsoleUtil.Log.ErrorText(ex.Message);

				// ReSharper disable once HeapView.ObjectAllocation.Evident
				throw exceptions[0].WithPreservedStack();
			}

			return keys;
		}

		/// <summary>
		/// Both paths are escaped so that brackets in them are not read as console markup.
		/// </summary>
		internal static void PrintPathMap(PathMapping pm)
		{
			AnsiConsole.Markup($"[{UserFormatter.ColorRight}]" + pm.VirtualPath.EscapeMarkup() + $"[/]{UserFormatter.PathMapSepTag}{pm.PhysicalPath.EscapeMarkup()}[/]");
		}
	}
}
