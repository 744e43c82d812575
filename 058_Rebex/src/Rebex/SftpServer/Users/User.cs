/*
 * A user account as stored in LiteDB. The hash, salt, algorithm and salt order are kept as
 * separate ignored properties and persisted together through the single HashString field. Derived
 * flags report which authentication methods are really usable. The class checks passwords by
 * rehashing them through UserMan.HashPassword. It maps rooted virtual paths to physical folders
 * through the longest matching PathMapping and decides whether a set of client credentials meets
 * the user's Enabled, Required and Disabled settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using FluentValidation;
using LiteDB;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;
using DebuggerBrowsableAttribute = System.Diagnostics.DebuggerBrowsableAttribute;

namespace Rebex.SftpServer.Users
{
	using Path = System.IO.Path;
	using ClientCredential = CredentialType;
	public class User
	{
		public User()
		{
			
		}

		public User(string username)
		{	
			Username = username;
		}

		[BsonIgnore]
		public byte[] Hash { get; set; }

		[BsonIgnore]
		public bool HasPasswordSet => Hash != null;

		[BsonIgnore]
		public HashingAlgorithmId HashAlgorithm { get; set; }

		[BsonField("hash")]
		public string HashString
		{
			// Encoding all four parts into one string lets a later Decode restore exactly the
			// inputs that ValidatePassword needs.
			get => this.Hash == null ? null : PasswordHashEncoder.Encode(new PasswordHash(this.Hash, this.HashAlgorithm, this.Salt, this.SaltOrder));
			set
			{
				if (value != null)
				{
					var hash = PasswordHashEncoder.Decode(value);
					this.HashAlgorithm = hash.HashingAlgorithm;
					this.Salt = hash.SaltBytes;
					this.Hash = hash.HashBytes;
					this.SaltOrder = hash.SaltOrder;
				}
				else
				{
					// A null string clears all four parts, so no stale salt or algorithm is left
					// behind.
					this.HashAlgorithm = default;
					this.Salt = null;
					this.Hash = null;
					this.SaltOrder = default;
				}
			}
		}

		public bool Impersonate { get; set; }

		public PublicKeySection[] Keys { get; set; } = new PublicKeySection[0];

		public AuthenticationMode PasswordAuth { get; set; } = AuthenticationMode.Enabled;

		public PasswordAuthMode PasswordAuthMode { get; set; } = PasswordAuthMode.Local;

		/// <summary>
		/// These flags apply the same conditions that FixPwdAuth uses to disable methods in the
		/// store.
		/// </summary>
		[BsonIgnore]
		public bool PasswordAuthLocalActive =>
			PasswordAuth != AuthenticationMode.Disabled &&
			PasswordAuthMode == PasswordAuthMode.Local &&
			Hash != null;

		[BsonIgnore]
		public bool PasswordAuthWindowsActive =>
			PasswordAuth != AuthenticationMode.Disabled &&
			(PasswordAuthMode == PasswordAuthMode.WindowsInteractive
			|| PasswordAuthMode == PasswordAuthMode.WindowsNetwork) &&
			WindowsAccount != null;

		/// <summary>
		/// Gives an account name only when Windows password auth is usable and Impersonate is set;
		/// otherwise it is null.
		/// </summary>
		[BsonIgnore]
		public string EffectiveImpersonationUser =>
			PasswordAuthWindowsActive && Impersonate ? WindowsAccount : null;

		[BsonField("paths")]
		public IList<PathMapping> PathMappings
		{
			// The list is created lazily, so callers never see null even when the stored document
			// had none or null was assigned.
			get => _pathMappings ?? (_pathMappings = new List<PathMapping>());
			set => _pathMappings = value;
		}

		private IList<PathMapping> _pathMappings;

		public AuthenticationMode PublicKeyAuth { get; set; } = AuthenticationMode.Enabled;

		[BsonIgnore]
		public bool PublicKeyAuthActive =>
			PublicKeyAuth != AuthenticationMode.Disabled
			&& Keys != null
			&& Keys.Length > 0;

		public IList<string> Roles { get; set; } = new List<string>(1);

		[BsonIgnore]
		public byte[] Salt { get; set; }

		[BsonIgnore]
		public SaltOrder SaltOrder { get; set; }

		[BsonId]
		public string Username { get; set; }

		public string WindowsAccount { get; set; }

		public void RemovePassword()
		{
			Hash = null;
			Salt = null;
		}

		public static bool ValidatePassword(User user, string password)
		{
			// The supplied password is rehashed with the stored algorithm, salt and order, then
			// compared byte by byte with the stored hash.
			if (user.Hash == null)
				throw new InvalidOperationException("User has no password set.");

			var hash = UserMan.HashPassword(password, user.HashAlgorithm, user.Salt, user.SaltOrder);

			return user.Hash.SequenceEqual(hash);
		}

		public string ToPhysicalPath(string virtualPath)
		{

			if (virtualPath == null)
				throw new ArgumentNullException(nameof(virtualPath));

			if (string.IsNullOrWhiteSpace(virtualPath))
				throw new ArgumentException("Virtual path cannot be empty");

			if(!virtualPath.StartsWith("/"))
				throw new ArgumentException("Virtual path is not rooted");

			if (PathMappings.Count == 0)
				return null;

			// A mapping matches when it is a case-insensitive prefix that ends at a segment
			// boundary. For example, "/data" matches "/data" and "/data/x" but not "/database".
			// The longest prefix wins, so "/data/in" beats "/data" for "/data/in/f.txt".
			var mapping = this.PathMappings
				.Where(p => virtualPath.StartsWith(p.VirtualPath, StringComparison.InvariantCultureIgnoreCase) &&
					(virtualPath.Length == p.VirtualPath.Length || p.VirtualPath.EndsWith("/") ||
					 virtualPath[p.VirtualPath.Length] == '/'))
				.OrderByDescending(p => p.VirtualPath.Length)
				.FirstOrDefault();

			if (mapping == null)
				return null;

			var virtualRelativePath = virtualPath.Substring(mapping.VirtualPath.Length);

			// With mapping "/data" to "C:\srv" and input "/data/in/f.txt", the rest "/in/f.txt"
			// becomes "in\f.txt" on Windows, giving "C:\srv\in\f.txt".
			var physicalPath = Path.Combine(mapping.PhysicalPath,
				virtualRelativePath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

			// Segments such as ".." can climb above the mapped folder after Combine. The check
			// resolves both paths to full form and rejects any result outside the folder.
			if (!IsWithinFolder(mapping.PhysicalPath, physicalPath))
				throw new ArgumentException("Virtual path points outside of its mapped folder");

			return physicalPath;
		}

		private static bool IsWithinFolder(string basePath, string path)
		{
			// Comparison ignores case when the separator is a backslash and is ordinal otherwise.
			// Trailing separators are trimmed from the root so the root plus separator test does
			// not accept a sibling folder such as "C:\srv2".
			var comparison = Path.DirectorySeparatorChar == '\\'
				? StringComparison.OrdinalIgnoreCase
				: StringComparison.Ordinal;
			var root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			var full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
			return full.Equals(root, comparison)
				|| full.StartsWith(root + Path.DirectorySeparatorChar, comparison);
		}

		/// <summary>
		/// Required methods must be presented first. After that, at least one presented credential
		/// must be for a method that is not Disabled. For example, with password Required and key
		/// Enabled, a key alone gives false and a password gives true.
		/// </summary>
		public bool HasAllCredentials(ClientCredential creds)
		{
			bool hasPassword = creds.HasFlag(ClientCredential.Password);
			if (this.PasswordAuth == AuthenticationMode.Required && !hasPassword)
			{
				return false;
			}
			bool hasPubKey = creds.HasFlag(ClientCredential.PublicKey);
			if (this.PublicKeyAuth == AuthenticationMode.Required && !hasPubKey)
			{
				return false;
			}

			if (hasPassword && this.PasswordAuth != AuthenticationMode.Disabled)
				return true; 
			if (hasPubKey && this.PublicKeyAuth != AuthenticationMode.Disabled)
				return true;
			return false;
		}

		public static string ValidateWinAccount(string username)
		{
			// Returns null when the account is found, otherwise an error message.
			return WindowsUserAccount.TryFind(username, out _) ? null : "User cannot be found";
		}
	}
}
