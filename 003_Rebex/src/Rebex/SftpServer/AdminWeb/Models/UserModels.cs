using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Rebex.SftpServer.Config;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.AdminWeb.Models {
	using Castle.Core.Internal;

	/// <summary>
	/// A model used for creating/updating user accounts via the AdminWeb.
	/// </summary>
	public class UserEditModel {

		public Boolean Impersonate { get; set; }

		public required String Username { get; set; }

		public AuthenticationMode PasswordAuth { get; set; }

		public PasswordAuthMode PasswordAuthMode { get; set; }

		public String? Password { get; set; }

		public Boolean PasswordSet { get; set; }

		public AuthenticationMode PublicKeyAuth { get; set; }

		public required PublicKeyModel[] PublicKeys { get; set; } = Array.Empty<PublicKeyModel>();

		public required RuntimeConfig.PathMapping[] Paths { get; set; }

		public String? WinAccount { get; set; }

		public required String[] Roles { get; set; }

		public required UserShellSettingsModel Shell { get; set; }

		public UserEditModel() {
		}

		/// <summary>
		/// Construct the form input view model from an existing user.
		/// </summary>
		[SetsRequiredMembers]
		public UserEditModel(User user, ShellType shellTypeDefault, Boolean includeKeyDetail = false) {
			if (user == null)
				throw new ArgumentNullException(nameof(user));

			this.Impersonate = user.Impersonate;

			this.PasswordAuth = user.PasswordAuth;
			this.PasswordAuthMode = user.PasswordAuthMode;
			// PasswordSet only records whether a hash exists. The password itself is never copied
			// back, so Password stays null, and an untouched form leaves the stored password alone
			// in ApplyToExistingUser.
			this.PasswordSet = user.Hash != null;
			this.PublicKeyAuth = user.PublicKeyAuth;

			this.Paths = user.PathMappings.ToArray();
			// Roles may be null on the user, and falling back to an empty array keeps the required
			// Roles non-null for ApplyToExistingUser, which calls ToArray on it.
			this.Roles = user.Roles?.ToArray() ?? Array.Empty<String>();
			// 058's user has no shell settings of its own (the server's `user update` refuses the shell options).
			this.Shell = UserShellSettingsModel.FromSettings(new VirtualFtpServerShellSettings(), shellTypeDefault);
			this.Username = user.Username;
			this.WinAccount = user.WindowsAccount;

			// Without includeKeyDetail, PublicKeys keeps its empty-array initializer, so applying
			// such a model back replaces user.Keys with an empty array.
			if (includeKeyDetail)
				this.PublicKeys = user.Keys.Select(k => PublicKeyModel.FromPublicKey(k.PublicKey)).ToArray();
		}

		/// <summary>
		/// Converts this MVC model into a Rebex.SftpServer user.
		/// </summary>
		public User ToUser(IUserManager userManager) {

			// Creation and update share one mapping path: ToUser only builds a fresh User from
			// Username and then runs ApplyToExistingUser on it.
			var user    = new User(this.Username);
			
			ApplyToExistingUser(user, userManager);

			return user;
		}

		public void ApplyToExistingUser(User user, IUserManager userManager) {

			// Keys, PathMappings and Roles are each replaced wholesale from the model, not merged
			// with what the user already had.
			user.Impersonate        = this.Impersonate;

			user.Keys               = this.PublicKeys.Select(p => new RuntimeConfig.PublicKeySection(p.ToSshPublicKey())).ToArray();

			//  these are sorted in client, but sort here anyway:
			user.PathMappings       = this.Paths.OrderBy(p => p.VirtualPath, StringComparer.InvariantCultureIgnoreCase).ToList();

			user.Roles              = this.Roles.ToArray();

			user.PasswordAuth       = this.PasswordAuth;
			user.PasswordAuthMode   = this.PasswordAuthMode;
			// The checks run in order. PasswordSet false removes the password whatever Password
			// holds. PasswordSet true with a null Password keeps the existing hash. Only
			// PasswordSet true with a non-null Password sets a new one through userManager.
			if (!this.PasswordSet)    // this is what you'd set to remove pw auth
				user.RemovePassword();
			else if (this.Password != null)     // Don't have to give old p/w if it isn't being changed
				userManager.SetPassword(user, this.Password);

			user.PublicKeyAuth      = this.PublicKeyAuth;
			user.WindowsAccount     = this.WinAccount;
		}
	}

	/// <summary>
	/// A model used for listing / displaying users.
	/// </summary>
	public class UserGridViewModel {
		public UserGridViewModel(User user, UserLockoutInfo? lockoutInfo) {
			if (user == null)
				throw new ArgumentNullException(nameof(user));

			this.HasPathMappings = user.PathMappings.Count > 0;
			this.ImpersonationUser = user.EffectiveImpersonationUser;
			// Admin status is just membership of the "webadmin" role.
			this.IsAdmin = user.Roles.Contains("webadmin");
			// Lockout is inferred only from whether lockout info was supplied, so LockedUntil can
			// still be null for a locked user whose info has no Until.
			this.IsLocked = lockoutInfo != null;
			this.LockedUntil = lockoutInfo?.Until;
			// RootPath is the physical path of the mapping whose virtual path is exactly "/".
			// SingleOrDefault gives null when there is none and throws when more than one matches.
			this.RootPath = user.PathMappings.Where(pm => pm.VirtualPath == "/").Select(pm => pm.PhysicalPath).SingleOrDefault();
			this.Username = user.Username;
			this.IsPasswordAuthLocal = user.PasswordAuthLocalActive;
			this.IsPasswordAuthWindows = user.PasswordAuthWindowsActive;
			this.IsPublicKeyAuth = user.PublicKeyAuthActive;
		}

		public Boolean HasPathMappings { get; }

		public String? ImpersonationUser { get; }

		public Boolean IsAdmin { get; }

		public Boolean IsLocked { get; }

		public DateTime? LockedUntil { get; }

		public String? RootPath { get; }

		public String Username { get; }

		public Boolean IsPasswordAuthLocal { get; }

		public Boolean IsPasswordAuthWindows { get; }

		public Boolean IsPublicKeyAuth { get; }
	}

	public class UserLockoutModel {
		/// <summary>
		/// Caches the parsed lockout time. The constructor fills it, or Until fills it lazily from
		/// UntilString on first read.
		/// </summary>
		DateTime? until;

		public UserLockoutModel() { }

		[SetsRequiredMembers]
		public UserLockoutModel(String username, UserLockoutInfo? info) {
			Username = username;
			IsLocked = info != null;
			until = info?.Until;
			// The "u" format with invariant culture writes a sortable universal pattern ending in
			// Z, after converting to UTC.
			UntilString = info?.Until?.ToUniversalTime().ToString("u", CultureInfo.InvariantCulture);
		}

		public required String Username {
			get; set; }

		/// <summary>
		/// Until prefers the cached value and otherwise parses UntilString, so a model bound
		/// through the parameterless constructor still yields a time.
		/// </summary>
		public DateTime? Until {
			get {
				// An ArgumentException during parsing is swallowed and leaves until null, so an
				// unparseable string reads as no expiry. Since null is not cached, the parse is
				// retried on every read.
				try {
					if(until == null)
						until = UntilString.ParseAsUtcTime();
				}
				catch (ArgumentException) {
					// ignore unparseable value
				}
				return until;
			}
		}

		public String? UntilString { get; set; }
		public Boolean IsLocked { get; set; }
	}
}
