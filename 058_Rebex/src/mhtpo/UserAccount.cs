using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace mhtpo
{
	/// <summary>
	/// Represents a user account.
	/// </summary>
	public class UserAccount
	{
		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserAccount"/> class.
		/// </summary>
		public UserAccount()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserAccount"/> class with the given username.
		/// </summary>
		/// <param name="username">The username that the user will use to log in.</param>
		public UserAccount(string username)
		{
			this.UserName = username;
		}

		#endregion

		#region properties defined within this class

		/// <summary>
		/// Gets or sets a value indicating whether this user account is disabled.
		/// </summary>
		/// <value>
		/// <c>true</c> if this user account is disabled; <c>false</c> if this user account is enabled.
		/// </value>
		public bool IsDisabled { get; set; }

		/// <summary>
		/// Gets or sets the user's authentication keys.
		/// </summary>
		/// <value>
		/// The user's authentication keys.
		/// </value>
		/// <exception cref="ArgumentNullException">Cannot set the value to <c>null</c>.</exception>
		public cjfzj[] PublicKeys
		{
			get { return this.publicKeys; }
			// Null is refused so readers can use Length without a null check. An empty array means
			// no keys.
			set { this.publicKeys = value ?? throw new ArgumentNullException(v.am(18975)); }
		}

		/// <summary>
		/// Gets or sets the hashed password of the user.
		/// </summary>
		/// <value>
		/// The hashed password of the user.
		/// </value>
		public vorqz HashedPassword { get; set; }

		/// <summary>
		/// Gets or sets the authentication mode for the user.
		/// </summary>
		/// <value>
		/// The authentication mode for the user.
		/// </value>
		public AuthenticationMode PasswordAuthentication { get; set; } = AuthenticationMode.Disabled;

		/// <summary>
		/// Gets or sets the password authentication mode for the user.
		/// </summary>
		/// <value>
		/// The password authentication mode for the user.
		/// </value>
		/// <remarks>
		/// This setting determines how the user's password will be authenticated.
		/// </remarks>
		public PasswordAuthMode PasswordMode { get; set; } = PasswordAuthMode.Local;

		/// <summary>
		/// Gets a value indicating whether the user account is configured for password authentication.
		/// </summary>
		/// <value>
		/// <c>true</c> if the user account is configured for password authentication; otherwise, <c>false</c>.
		/// </value>
		public bool HasPasswordAuthentication => this.PasswordAuthentication != AuthenticationMode.Disabled && (this.PasswordMode == PasswordAuthMode.Local && this.HashedPassword != null);

		/// <summary>
		/// Gets a value indicating whether the user is configured for Active Directory authentication.
		/// </summary>
		/// <value>
		/// <c>true</c> if the user is configured for Active Directory authentication; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// This property checks if the authentication mode is not disabled, the password authentication mode
		/// is either WindowsInteractive or WindowsNetwork, and the AD username is not null.
		/// </remarks>
		public bool HasAdAuthentication => this.PasswordAuthentication != AuthenticationMode.Disabled && (this.PasswordMode == PasswordAuthMode.WindowsInteractive || this.PasswordMode == PasswordAuthMode.WindowsNetwork) && this.AdUserName != null;

		/// <summary>
		/// Gets the AD server username for the user.
		/// </summary>
		/// <value>
		/// The AD server username for the user.
		/// </value>
		/// <remarks>
		/// This property returns the AD username only if the user is configured for AD authentication
		/// and <see cref="IsDisabled"/> is not set. Otherwise, it returns <c>null</c>.
		/// </remarks>
		public string EffectiveAdUserName => this.HasAdAuthentication && !this.IsDisabled ? this.AdUserName : null;

		/// <summary>
		/// Gets or sets the list of path mappings for the user.
		/// </summary>
		/// <exception cref="ArgumentNullException">Cannot set the value to <c>null</c>.</exception>
		public IReadOnlyList<PathMapping> PathMappings { get => this.pathMappings; set => this.pathMappings = value ?? throw new ArgumentNullException(v.am(18975)); }

		/// <summary>
		/// Gets or sets the public key authentication mode for the user account.
		/// </summary>
		/// <value>
		/// The public key authentication mode for the user account.
		/// </value>
		public AuthenticationMode PublicKeyAuthentication { get; set; } = AuthenticationMode.Disabled;

		/// <summary>
		/// Gets a value indicating whether the user is configured for public key authentication.
		/// </summary>
		/// <value>
		/// <c>true</c> if the user is configured for public key authentication; otherwise, <c>false</c>.
		/// </value>
		public bool HasPublicKeyAuthentication => this.PublicKeyAuthentication != AuthenticationMode.Disabled && this.PublicKeys != null && this.PublicKeys.Length > 0;

		/// <summary>
		/// Gets or sets a list of user names associated with this user account.
		/// </summary>
		/// <exception cref="ArgumentNullException">Cannot set the value to <c>null</c>.</exception>
		public IReadOnlyList<string> AssociatedUserNames
		{
			get { return this.associatedUserNames; }
			set { this.associatedUserNames = value ?? throw new ArgumentNullException(v.am(18975)); }
		}

		/// <summary>
		/// Gets or sets the account lockout settings for the user account.
		/// </summary>
		/// <value>
		/// The account lockout settings for the user account.
		/// </value>
		public sqjlb LockoutSettings { get; set; } = new sqjlb();

		#endregion

		#region defined in this class

		/// <summary>
		/// Gets or sets the username of the user.
		/// </summary>
		/// <value>
		/// The username of the user.
		/// </value>
		public string UserName { get; set; }

		/// <summary>
		/// Gets or sets the AD username used for authentication.
		/// </summary>
		/// <value>
		/// The AD username used for authentication.
		/// </value>
		public string AdUserName { get; set; }

		/// <summary>
		/// Hashes the given password and compares it to the stored hashed password of the user account.
		/// </summary>
		/// <param name="user">The user account whose stored password is compared.</param>
		/// <param name="password">The password to compare to the stored one.</param>
		/// <returns>True if the given password matches the stored password; otherwise, false.</returns>
		/// <exception cref="InvalidOperationException">The user account has no stored password.</exception>
		public static bool VerifyPassword(UserAccount user, string password)
		{
			// A missing stored hash is reported as an exception, not a false result, so callers
			// must check HashedPassword or HasPasswordAuthentication first.
			vorqz stored = user.HashedPassword;

			byte[] hash = (stored == null)
				? throw new InvalidOperationException(v.am(18961))
				: UserManager.ComputeHash(password, stored.exnzj, stored.ccczz, stored.cnqpu);

			return (stored != null) && Enumerable.SequenceEqual(stored.qzuao, hash);
		}

		/// <summary>
		/// Translates a virtual path to a physical path based on the user's path mappings.
		/// </summary>
		/// <param name="virtualPath">The virtual path to translate.</param>
		/// <returns>The physical path corresponding to the virtual path, or <c>null</c> if no mapping applies or the path leads outside the mapped folder.</returns>
		/// <exception cref="ArgumentNullException">The <b>virtualPath</b> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The <b>virtualPath</b> is an empty string or has an invalid start.</exception>
		public string GetPhysicalPath(string virtualPath)
		{
			// Null and blank input are rejected up front, so the prefix checks below never run on
			// an empty string.
			if (virtualPath == null) throw new ArgumentNullException(v.am(19007));
			if (string.IsNullOrWhiteSpace(virtualPath)) throw new ArgumentException(v.am(19019));
			if (!virtualPath.StartsWith(v.am(21058))) throw new ArgumentException(v.am(19029));
			// An account with no mappings, or none whose virtual prefix matches, sees no physical
			// file system at all, so the result is null rather than an exception.
			if (this.PathMappings.Count == 0) return null;

			// When several mappings match, the longest virtual prefix wins. For example, with "/"
			// and "/data" both mapped, "/data/x" resolves through "/data". Matching ignores case,
			// so "/DATA/x" takes the same mapping.
			PathMapping mapping = this.PathMappings.Where(p => virtualPath.StartsWith(p.VirtualPath, StringComparison.InvariantCultureIgnoreCase) &&
				(virtualPath.Length == p.VirtualPath.Length || p.VirtualPath.EndsWith("/") || virtualPath[p.VirtualPath.Length] == '/'))
				.OrderByDescending(p => p.VirtualPath.Length).FirstOrDefault();
			if (mapping == null) return null;
			// The remainder after the prefix may begin with '/'. It is trimmed so Path.Combine
			// does not treat it as a rooted path and drop the mapping's physical folder.
			string rest = virtualPath.Substring(mapping.VirtualPath.Length);
			string physicalPath = System.IO.Path.Combine(mapping.PhysicalPath, rest.TrimStart('/').Replace('/', System.IO.Path.DirectorySeparatorChar));
			// Segments such as ".." in the remainder could climb out of the mapped folder.
			// Checking the normalized result keeps every returned path at or below the mapping's
			// physical path.
			if (!IsInsideFolder(mapping.PhysicalPath, physicalPath)) return null;
			return physicalPath;
		}

		/// <summary>
		/// Both paths are made absolute and stripped of trailing separators before comparing. A
		/// path counts as inside when it equals the folder or starts with the folder plus a
		/// separator, so "C:\data2" is not taken as inside "C:\data".
		/// </summary>
		private static bool IsInsideFolder(string folder, string path)
		{
			char[] separators = { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
			// An empty folder or path is read as the current directory instead of being passed to
			// GetFullPath as an empty string.
			string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(separators);
			string full = System.IO.Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
			// The comparison is ordinal, so it is case-sensitive even where the file system is
			// not.
			return string.Equals(full, root, StringComparison.Ordinal)
				|| full.StartsWith(root + System.IO.Path.DirectorySeparatorChar, StringComparison.Ordinal);
		}

		/// <summary>
		/// Determines whether the user is allowed to log in with the specified authentication methods.
		/// </summary>
		/// <param name="methods">The authentication methods to check.</param>
		/// <returns>
		///   <c>true</c> if the user is allowed to log in with the specified authentication methods; otherwise, <c>false</c>.
		/// </returns>
		public bool IsAuthenticationAllowed(qakgn methods)
		{
			// Required modes are checked first. A method marked Required but absent rejects the
			// sign-in even when another allowed method is present.
			bool hasPassword = methods.HasFlag(qakgn.fajvb);
			if (this.PasswordAuthentication == AuthenticationMode.Required && !hasPassword) return false;

			bool hasKey = methods.HasFlag(qakgn.tljpe);
			if (this.PublicKeyAuthentication == AuthenticationMode.Required && !hasKey) return false;
			// After the Required checks, one offered method that the account has not disabled is
			// enough. With password set to Optional and key set to Disabled, offering only a key
			// is refused.
			if (hasPassword && this.PasswordAuthentication != AuthenticationMode.Disabled) return true;

			return hasKey && this.PublicKeyAuthentication != AuthenticationMode.Disabled;
		}
		#endregion

		/// <summary>
		/// Validates the specified AD username.
		/// </summary>
		/// <param name="value">The AD username to validate.</param>
		/// <returns>
		/// null if the AD username is valid; otherwise, an error message.
		/// </returns>
		public static string ValidateAdUserName(string value)
		{
			return gfogw.zmxgo(value, out _) ? null : v.am(19057);
		}

		#region fields

		/// <summary>
		/// The collections start empty rather than null, matching the setters that refuse null.
		/// </summary>
		private cjfzj[] publicKeys = Array.Empty<cjfzj>();
		private IReadOnlyList<PathMapping> pathMappings = Array.Empty<PathMapping>();
		private IReadOnlyList<string> associatedUserNames = Array.Empty<string>();

		#endregion
	}
}
