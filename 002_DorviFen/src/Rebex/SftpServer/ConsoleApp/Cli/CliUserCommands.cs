using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Users;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.ConsoleApp.Cli
{
	/// <summary>
	/// Command handlers for the user subcommands: add, list, delete and update. Each handler checks
	/// its option combinations first and throws a CLI error before it changes anything.
	/// </summary>
	public class CliUserCommands
	{
		private readonly IUserManager _userManager;
		private readonly ILogonTimeValidator _logonTimeValidator;
		private readonly ILoginHistoryStore _loginHistoryStore;
		private readonly Func<IServicesOverview> _serviceOverviewFunc;

		public CliUserCommands(IUserManager userManager, ILogonTimeValidator alp, ILoginHistoryStore lhStore, Func<IServicesOverview> fServicesOverview)
		{
			_logonTimeValidator = alp ?? throw new ArgumentNullException(nameof(alp));
			_serviceOverviewFunc = fServicesOverview ?? throw new ArgumentNullException(nameof(fServicesOverview));
			_loginHistoryStore = lhStore ?? throw new ArgumentNullException(nameof(lhStore));
			_userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
		}



		public void AddUser (UserAddCliOptions options)
		{
			var user = new User(options.Username);

			if (options.PromptForPassword && options.Password is not null)
			{
				throw new ArgumentException (string.Format(CliStrings.arg_to_option_needed_with_other, options.GetArgument (nameof (options.Password)).Name, 'p')).CliError ();
			}

			if (options.Password is not null && options.PasswordHash is not null)
			{
				throw new ArgumentException (CliStrings.user_setup_conflicting_options_password_and_hash).CliError ();
			}

			if (options.PromptForPassword && options.PasswordHash != null)
			{
				throw new ArgumentException(string.Format(CliStrings.arg_to_option_needed_with_other, options.GetArgument(nameof(options.PromptForPassword)).Name, 'p')).CliError();
			}

			if ((options.PromptForPassword || options.Password is not null || options.PasswordHash is not null) && options.WinAccount is not null)
			{
				throw new ArgumentException (CliStrings.user_setup_conflicting_options_password_and_win_account).CliError ();
			}

			// if there is no password and password auth is explicitly set on without a Windows account
			if (!options.PromptForPassword && options.Password is null && options.PasswordHash is null && options.PasswordAuth is not null && options.PasswordAuth is not AuthenticationMode.Off && options.WinAccount is null)
			{
				throw new ArgumentException (CliStrings.user_add_cant_set_auth_mode_without_password_and_win_account).CliError ();
			}

			// require auth if impersonation is set
			if (options.Impersonate == true && options.WinAccount is null)
			{
				throw new ArgumentException (CliStrings.user_setup_impersonation_needs_win_account).CliError ();
			}

			// impersonation requires password auth to be enforced
			if (options.Impersonate == true && options.PasswordAuth is not null and not AuthenticationMode.Enforced)
			{
				throw new ArgumentException(CliStrings.user_setup_contradicting_options_password_off_and_imp_on).CliError();
			}

			// if WinAccount is set without Impersonate, PasswordAuth may only be forced on
			if (options.WinAccount is not null && options.Impersonate is null && options.PasswordAuth is not null and not AuthenticationMode.Enforced)
			{
				throw new ArgumentException (CliStrings.user_setup_win_acc_needs_auth_forced_on_if_impersonation_off).CliError ();
			}

			string plaintextPassword = null;
			MappedPasswordInfo mappedPasswordInfo = null;

			if (options.PasswordHash is not null)
			{
				// Validate and get the new mapped password info
				var errorMessage = MappedPasswordInfo.TryParse(options.PasswordHash, out mappedPasswordInfo);
				if (errorMessage is not null) throw new ArgumentException ($"Unable to apply provided password hash: {errorMessage}").CliError();
			}

			plaintextPassword = options.Password;

			// ask for plaintext password
			if (options.PromptForPassword)
			{
				while (string.IsNullOrWhiteSpace (plaintextPassword)) plaintextPassword = CliPrompt.AskString ("New user [green bold]password[/]?", "\0", "*");
			}

			var hasMappedPassword = plaintextPassword is not null || mappedPasswordInfo is not null;

			// set new mapped password
			if (plaintextPassword is not null)
			{
				_userManager.SetUserPassword (user, plaintextPassword);
			}

			// apply the hash info if it has been set
			if (mappedPasswordInfo is not null)
			{
				user.Hash = mappedPasswordInfo.Hash;
				user.Salt = mappedPasswordInfo.Salt;
				user.SaltOrder = mappedPasswordInfo.SaltOrder;
				user.HashAlgorithm = mappedPasswordInfo.HashAlgorithm;

				// A hash of the "clear" type means the value is stored without hashing.
				if (mappedPasswordInfo.HashAlgorithm == HashingAlgorithmId.None) Log.Warning (CliStrings.warn_password_hash_is_clear_type);	// from options.PasswordHash - provided "clear" type
				// An empty salt and a salt shorter than 8 are warned about separately. Both are
				// still accepted.
				if (user.Salt.Length == 0) Log.Warning (CliStrings.warn_password_hash_is_saltless);						// from options.PasswordHash - provided "none" type
				else if (user.Salt.Length < 8) Log.Warning (CliStrings.warn_password_hash_salt_weak);					// from options.PasswordHash - provided too weak salt
			}

			// if a mapped password has been set someway
			if (hasMappedPassword)
			{
				if (options.PasswordAuth == AuthenticationMode.Off) Log.Warning (CliStrings.warn_password_was_set_but_wont_be_used);

				// since we have the hash
				// then user can authenticate against that
				user.PasswordAuthMode = PasswordAuthMode.Mapped;
			}

			// if win account is set, apply both of the settings now
			// the impersonate bool is always considered in tandem with the win account for simplicity
			if (options.WinAccount is not null)
			{
				user.WindowsAccount = options.WinAccount;
				// A Windows account defaults to Windows password auth, enforced, with
				// impersonation on. These defaults replace the Mapped mode chosen above.
				user.PasswordAuthMode = options.PasswordAuthMode ?? PasswordAuthMode.Windows;
				user.Impersonate = options.Impersonate ?? true;
				user.PasswordAuth = options.PasswordAuth ?? AuthenticationMode.Enforced;
			}

			// empty array when there are no public keys to map
			user.Keys = options.Keys is null ? Array.Empty<PublicKeySection>() : LoadKeyDescriptors (options.Keys).ToArray();

			// check the keys again because LoadKeyDescriptors() may return empty collection
			if (user.Keys.Length != 0)
			{
				// warn if "off" was explicitly specified
				if (options.KeyAuth is AuthenticationMode.Off) Log.Warning (CliStrings.warn_user_key_setup_off_but_keys);
			}
			else
			{
				// no keys were set or the specified keys couldn't be used
				if (options.KeyAuth is not null and not AuthenticationMode.Off)
				{
					throw new ArgumentException (CliStrings.error_user_key_setup_keys_call_but_no_keys).CliError ();
				}
			}

			// remember flags about what secrets have been defined
			var hasSecrets = plaintextPassword is not null || options.PasswordHash is not null || options.WinAccount is not null;

			// if authentication is not explicitly specified, apply password auth mode if
			// either password or password hash has been set, or win account has been set
			user.PasswordAuth = options.PasswordAuth ?? (hasSecrets ? AuthenticationMode.Enforced : AuthenticationMode.Off);

			// same goes for the keys, basically
			user.PublicKeyAuth = options.KeyAuth ?? (user.Keys.Length != 0 ? AuthenticationMode.Enforced : AuthenticationMode.Off);

			// add admin role if requested
			if (options.WebAdmin == true) user.Roles.Add (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);

			// when a root directory was specified, add the root mapping
			if (options.RootDirectory != null)
			{
				// An explicit access setting wins. Otherwise ReadOnly picks Read, and Full is the
				// default.
				var pathMapping = new PathMapping (_serviceOverviewFunc().CurrentFileServer.Config.RootSpec.Name, options.RootDirectory, options.SetFileAccess ?? (options.ReadOnly ? FileAccessRights.Read : FileAccessRights.Full));

				// When the file server is running, the folder is also registered with its live
				// file system.
				if (_serviceOverviewFunc().CurrentFileServer is RuntimeFileServer rfs)
				{
					rfs.FileSystem.AddMapping (pathMapping.PhysicalPath, pathMapping.FileAccess);
				}

				user.PathMappings.Add (pathMapping);
			}
			else
			{
				Log.Warning (CliStrings.warn_user_no_root_mapping, CliStrings.user_add_noroot);
			}

			// The user is stored only after every check has passed.
			_userManager.AddUser (user);
		}

		public void ListUsers (UserListCliOptions options)
		{
			var users = _userManager.GetUsers();
			var userLoginHistory = _loginHistoryStore.GetEntries();

			// This return also avoids calling Max on an empty list, which would throw.
			if (users.Count == 0) return;

			// get max field width
			var userNamePadLength = users.Max (u => u.Username.Length);
			foreach (var user in users)
			{
				// History entries are matched to usernames case-insensitively. A user with no
				// entry is shown as not locked.
				var loginHistoryEntry = userLoginHistory.FirstOrDefault (h => string.Equals (h.Username, user.Username, StringComparison.InvariantCultureIgnoreCase));
				var isLocked = loginHistoryEntry?.IsLockedOut (_logonTimeValidator) ?? false;

				// short output
				if (!options.Verbose)
				{
					AnsiConsole.MarkupLine ($"{(isLocked ? CliStrings.user_state_locked : CliStrings.user_state_normal)} '{user.Username.EscapeMarkup()}'");
					continue;
				}

				// long output
				var webAdmin = user.Roles.Contains (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);
				var username = user.Username.PadRight (userNamePadLength);
				var state = isLocked ? CliStrings.user_state_locked : (webAdmin ? CliStrings.user_state_admin : CliStrings.user_state_normal);
				var lockedChar = isLocked ? 'L' : ' ';
				var webAdminChar = webAdmin ? '*' : ' ';
				// Verbose layout: L marks a locked user and * marks a web admin. The username is
				// padded to align with the others.
				AnsiConsole.Markup ($"[{state}][/]{lockedChar} {webAdminChar} '{username.EscapeMarkup()}' ");

				for (var i = 0; i < user.PathMappings.Count; ++i)
				{
					if (i > 0) Console.Write ("; ");
					ShowMapping (user.PathMappings[i]);
				}
				Console.WriteLine();
			}
		}

		public void DeleteUser (UserDeleteCliOptions options)
		{
			// A missing user is logged rather than treated as an error, so deleting twice is
			// harmless.
			if (_userManager.DeleteUser (options.Username))
			{
				Log.Information (CliStrings.user_deleted_info, options.Username);
			}
			else
			{
				// there was no such user in the first place
				Log.Information (CliStrings.user_not_found_info, options.Username);
			}
		}

		public void UpdateUser (UserUpdateCliOptions options)
		{
			if (!_userManager.TryGetUser (options.Username, out var user)) throw new KeyNotFoundException ($"{CliStrings.user_not_found} '{options.Username}'").CliError ();

			// This local Log shadows Serilog's Log inside UpdateUser. It puts the username in
			// front of the caller's arguments, so every message template must take the username as
			// its first placeholder. For example, p1 = [size, algorithm, fingerprint] becomes args
			// = [username, size, algorithm, fingerprint].
			void Log (string p0, params object[] p1)
			{
				var args = new object[p1.Length + 1];
				args[0] = options.Username;
				Array.Copy (p1, 0, args, 1, p1.Length);
				Serilog.Log.Information ($"{CliStrings.user_update_info} " + p0, args);
			}

			// impersonation forced on
			if (options.Impersonate == true)
			{
				if (options.RemoveWindowsAccount) throw new ArgumentException (CliStrings.user_update_impersonation_win_account_removal).CliError ();
				if (options.PasswordAuth is not null and not AuthenticationMode.Enforced) throw new ArgumentException (CliStrings.user_update_impersonation_on_contradicts_password_off);
				if (options.PromptForPassword || options.Password is not null) throw new ArgumentException (CliStrings.user_update_impersonation_on_contradicts_password_change);
				if (options.PasswordAuthMode == PasswordAuthMode.Mapped) throw new ArgumentException (CliStrings.user_update_impersonation_on_requires_winacc_auth);
			}

			// change the password first
			if (options.RemovePassword)
			{
				Log (CliStrings.user_update_info_erasing_pass);

				user.RemovePassword ();

				// just in case we removed the last auth method that we had
				if (user.PasswordAuthMode == PasswordAuthMode.Mapped) user.PasswordAuth = AuthenticationMode.Off;
			}

			if (options.PromptForPassword)
			{
				// The answer is trimmed first. A blank answer erases the password instead of
				// setting an empty one.
				var plaintextPassword = CliPrompt.AskString ("New user [green bold]password[/]?", "\0", "*").Trim();
				if (string.IsNullOrWhiteSpace (plaintextPassword))
				{
					Log (CliStrings.user_update_info_erasing_pass);
					user.RemovePassword ();
				}
				else
				{
					_userManager.SetUserPassword (user, plaintextPassword);
					Log (CliStrings.user_update_new_password_set);
				}
			}
			else if (options.Password is not null)
			{
				_userManager.SetUserPassword (user, options.Password);
				Log (CliStrings.user_update_new_password_set);
			}

			if (options.PasswordAuth is not null) user.PasswordAuth = options.PasswordAuth.Value;
			if (options.PasswordAuthMode is not null) user.PasswordAuthMode = options.PasswordAuthMode.Value;

			// set or remove WinAcc
			if (!string.IsNullOrWhiteSpace (options.WindowsAccount))
			{
				var account = options.WindowsAccount.Trim();
				var errorMsg = User.ValidateWinAccount (account);
				if (errorMsg is not null) throw new ArgumentException (errorMsg).CliError();

				// if not explicitly set and Win account is specified, set to Windows since that's perhaps what can be inferred
				if (options.PasswordAuthMode is null) user.PasswordAuthMode = PasswordAuthMode.Windows;

				// also, if password auth is not explicitly specified and it is off - set to on for a similar reason as above
				if (options.PasswordAuth is null && user.PasswordAuth == AuthenticationMode.Off) user.PasswordAuth = AuthenticationMode.Enforced;

				user.WindowsAccount = account;

				// impersonation is only turned on when Windows password auth is active and enforced
				if (user.PasswordAuthWindowsActive && user.PasswordAuth == AuthenticationMode.Enforced) user.Impersonate = options.Impersonate ?? true;
			}

			// Removal runs after the Windows account is set above, so giving both options leaves
			// the user with no account and impersonation off.
			if (options.RemoveWindowsAccount)
			{
				user.WindowsAccount = null;
				user.Impersonate = false;
			}

			if (options.Impersonate is not null)
			{
				if (options.Impersonate == false)
				{
					user.Impersonate = false;
				}
				else
				{
					if (user.WindowsAccount == null) throw new ArgumentException(CliStrings.user_update_imp_on_without_win_account).CliError();
					if (user.PasswordAuthMode == PasswordAuthMode.Mapped) throw new ArgumentException(CliStrings.user_update_imp_on_without_win_account + CliStrings.user_update_imp_on_without_win_account_without_any_other_auth_method).CliError();

					// log the state warnings
					if (!user.Impersonate) switch ((user.PasswordAuth, user.PasswordAuthMode))
					{
						case (AuthenticationMode.Enforced, PasswordAuthMode.Mapped):                                      Serilog.Log.Information (CliStrings.user_update_imp_enabled_password_auth_mode_redundant_mapped_args, user.WindowsAccount); break;
						case (AuthenticationMode.Enforced, PasswordAuthMode.Windows or PasswordAuthMode.Off):             Serilog.Log.Information (CliStrings.user_update_imp_enabled_password_auth_win_acc, user.WindowsAccount); break;
						case (_, PasswordAuthMode.Mapped):                                                                Serilog.Log.Information (CliStrings.user_update_imp_enabled_password_auth_mode_sets_password_auth_too_mapped_args, user.WindowsAccount); break;
						case (_, PasswordAuthMode.Windows or PasswordAuthMode.Off):                                       Serilog.Log.Information (CliStrings.user_update_imp_enabled_password_auth_mode_sets_password_auth_too_win_args, user.WindowsAccount); break;
						default: throw new NotSupportedException();
					}

					// switch to impersonation proper
					user.Impersonate = true;
					user.PasswordAuth = AuthenticationMode.Enforced;

					// Mapped mode can't be used with impersonation. It falls back to the requested
					// mode, or to Windows.
					if (user.PasswordAuthMode == PasswordAuthMode.Mapped) user.PasswordAuthMode = options.PasswordAuthMode ?? PasswordAuthMode.Windows;
				}

			}

			if (options.WebAdmin is { } toggleWebAdminState)
			{
				// toggle on
				if (toggleWebAdminState)
				{
					if (!user.Roles.Contains (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name))
					{
						Log (CliStrings.user_update_info_user_webadmin_role_add, _serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);
						user.Roles.Add (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);
					}
				}
				// toggle off
				else
				{
					if (user.Roles.Contains (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name))
					{
						Log (CliStrings.user_update_info_user_webadmin_role_remove, _serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);
						user.Roles.Remove (_serviceOverviewFunc().CurrentWebAdmin.Config.Roles.Administrator.Name);
					}
				}
			}

			var hadKeys = false;

			// remove items
			if (options.RemoveKeys is not null && options.RemoveKeys.Any())
			{
				// Selects every existing key that matches at least one removal pattern. The rules
				// are in PubkeyFingerprintString, and "raw" matches every key.
				var itemsToRemove = user.Keys.Where (pk => options.RemoveKeys.Any (prn => PubkeyFingerprintString (pk, prn))).ToArray();

				foreach (var item in itemsToRemove) Log (CliStrings.user_update_info_key_item_remove, item.Size, item.Algorithm, item.FingerprintString);
				user.Keys = user.Keys.Except (itemsToRemove).ToArray();
			}

			// replace items (basically a full remove and add)
			if (options.SetKeys is not null && options.SetKeys.Any())
			{
				var parsedKeys = LoadKeyDescriptors (options.SetKeys);

				// Existing keys that also appear in the new set are kept as they are. They are
				// logged as remained, not re-added, so they don't end up in the list twice.
				var addAndRemove = user.Keys.Where (pk => (parsedKeys.Any (pk2 => pk2.PublicKey.IdenticalTo (pk.PublicKey)))).ToArray();
				// Existing keys that are absent from the new set are dropped by this replace step.
				var remainingKeys = user.Keys.Except (addAndRemove).ToArray();
				// New keys that aren't already present. Only these count as added, and only these
				// set hadKeys.
				var replaceItems = parsedKeys.Where (pk => !addAndRemove.Any (pk2 => pk2.PublicKey.IdenticalTo (pk.PublicKey))).ToArray();

				foreach (var item in addAndRemove) Log (CliStrings.user_update_info_key_item_replace_remained, item.Size, item.Algorithm, item.FingerprintString);
				foreach (var item in remainingKeys) Log (CliStrings.user_update_info_key_item_replace_removed, item.Size, item.Algorithm, item.FingerprintString);
				foreach (var item in replaceItems) Log (CliStrings.user_update_info_key_item_replace_new, item.Size, item.Algorithm, item.FingerprintString);
				// The result is the existing keys that match the new set plus the new keys. For
				// example, existing {A, B} with set {B, C} gives {B, C}.
				user.Keys = user.Keys.Except (remainingKeys).Concat (replaceItems).ToArray();

				if (replaceItems.Length != 0) hadKeys = true;
			}

			// add new keys
			if (options.AddKeys is not null && options.AddKeys.Any())
			{
				var parsedKeys = LoadKeyDescriptors (options.AddKeys);

				// Keys already present are skipped, so adding the same key twice leaves a single
				// entry.
				var itemsToAdd = parsedKeys.Where (npk => !user.Keys.Any (pk => pk.PublicKey.IdenticalTo (npk.PublicKey))).ToArray();
				var itemsToKeep = parsedKeys.Except (itemsToAdd).ToArray();

				foreach (var item in itemsToAdd) Log (CliStrings.user_update_info_key_item_replace_new, item.Size, item.Algorithm, item.FingerprintString);
				foreach (var item in itemsToKeep) Log (CliStrings.user_update_info_key_item_replace_remained, item.Size, item.Algorithm, item.FingerprintString);
				if (itemsToAdd.Length != 0) hadKeys = true;
				user.Keys = user.Keys.Concat (itemsToAdd).ToArray();
			}

			// automatically set key auth on when adding keys with no auth method specified
			if (hadKeys && options.KeyAuth is null && user.PublicKeyAuth == AuthenticationMode.Off)
			{
				user.PublicKeyAuth = AuthenticationMode.Enforced;
			}

			// without any keys, key auth is turned off
			if (user.Keys.Length == 0)
			{
				if (options.KeyAuth is not null and not AuthenticationMode.Off) throw new ArgumentException (CliStrings.error_user_update_key_auth_no_keys);
				user.PublicKeyAuth = AuthenticationMode.Off;
			}

			// then update the keys settings if requested
			if (options.KeyAuth is not null) user.PublicKeyAuth = options.KeyAuth.Value;

			// then perform various checks
			// 1/2. password on while no password or password auth set already?
			if (options.PasswordAuth is not null and not AuthenticationMode.Off)
			{
				// Enabling password auth needs something to check against. That is either a mode
				// that needs no stored password, or a Windows account. In Mapped mode a stored
				// password is always required.
				if (!(!user.PasswordAuthMode.DoesPasswordAuthRequiresPassword() || user.WindowsAccount is not null) || (user.PasswordAuthMode == PasswordAuthMode.Mapped && !user.HasPasswordSet)) throw new ArgumentException (CliStrings.user_update_auth_enabled_but_password_or_hash_missing).CliError ();
			}

			// 2/2. keys on while there are no keys
			if (options.KeyAuth is not null and not AuthenticationMode.Off && user.Keys.Length == 0) throw new ArgumentException(CliStrings.user_udpate_auth_keys_on_but_no_keys);

			// commit any changes
			_userManager.ApplyUser (user);

		}

		/// <summary>
		/// Returns true when the pattern is "raw", is a prefix of the fingerprint, or equals the
		/// algorithm name ignoring case.
		/// </summary>
		private bool PubkeyFingerprintString (PublicKeySection pk, string prn)
		{
			if (prn == "raw") return true;
			if (pk.FingerprintString.StartsWith (prn)) return true;
			if (string.Equals (pk.Algorithm, prn, StringComparison.InvariantCultureIgnoreCase)) return true;

			return false;
		}


		/// <summary>
		/// Every path is tried first and every failure is logged. Then the first error is thrown,
		/// so one bad file rejects the whole set.
		/// </summary>
		private ICollection<PublicKeySection> LoadKeyDescriptors (IEnumerable<string> paths)
		{
			var keys = new List<PublicKeySection>();
			var errors = new List<Exception>();

			// The body returns or throws on its first pass, so this loop never repeats.
			while (true)
			{
				foreach (var path in paths)
				{
					try
					{
						keys.AddRange (PublicKeySection.LoadFromFile (path));
					}
					catch (Exception ex)
					{
						errors.Add (ex);
					}
				}

				if (errors.Count > 0)
				{
					foreach (var ex in errors) Log.Error (ex.Message);
					throw errors[0].CliError();
				}

				return keys;
			}
		}

		/// <summary>
		/// Prints the mapping as 'virtual' &gt; 'physical', escaping both paths for console markup.
		/// </summary>
		internal static void ShowMapping(PathMapping mapping)
		{
			AnsiConsole.Markup("'" + mapping.VirtualPath.EscapeMarkup () + "' > '" + mapping.PhysicalPath.EscapeMarkup() + "'");
		}
	}
}
