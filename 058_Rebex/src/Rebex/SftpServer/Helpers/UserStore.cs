using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using FluentValidation;
using FluentValidation.Results;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Db;
using Rebex.SftpServer.Users;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.Helpers
{
	/// <summary>
	/// Use this class to manage and get user settings.
	/// </summary>
	public class UserStore
	{
		/// <summary>
		/// Gets the user by username.
		/// </summary>
		public FtpUser this[string username] => _userStore[username];

		/// <summary>
		/// Validates the user and stores it.
		/// </summary>
		public void Create(FtpUser user)
		{
			var validator = _userValidatorFunc();
			validator.Validate(user, opt => opt.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Create));
			// A username not reported as available is treated as taken here, matching the check's
			// documented meaning of true.
			if (!_userStore.CheckUsernameAvailability(user.Username))
			{
				throw CreateValidationException(user);
			}
			else
			{
				try
				{
					// Store failures surface as the same duplicate-username ValidationException,
					// so callers see a single error shape.
					_userStore.CreateUpdate(user);
					Log.Information("User {Username} was created/modified.", user.Username);
				}
				catch (UserStoreException)
				{
					// rethrow as ValidationException to be used gracefully in Cli
					throw CreateValidationException(user);
				}
			}
		}

		/// <summary>
		/// Returns all users stored in this store.
		/// </summary>
		/// <returns>a <see cref="IReadOnlyCollection{T}"/> containing all users stored in this store.</returns>
		public IReadOnlyCollection<FtpUser> GetAllUsers()
		{
			return _userStore.GetAllUsers();
		}

		/// <summary>
		/// Checks whether <paramref name="username"/> is available for use.
		/// </summary>
		/// <param name="username"></param>
		/// <returns><c>true</c> if the <paramref name="username"/> is available, otherwise <c>false</c>.</returns>
		public bool CheckUsernameAvailability(string username)
		{
			return _userStore.CheckUsernameAvailability(username);
		}

		/// <summary>
		/// Changes the password of the <paramref name="user"/>, concurrently computing a new hash and salt for it.
		/// The <see cref="HashingAlgorithmId"/> is taken from user settings (<see cref="UsersConfig.HashingAlgoId"/>) and 
		/// the salt length is determined by <see cref="UsersConfig.SaltLength"/>.
		/// </summary>
		/// <param name="user">The user to change the password for.</param>
		/// <param name="password">The password of the user.</param>
		public void SetUserPassword(FtpUser user, string password)
		{
			SetUserPassword(user, password, _usersConfig.HashingAlgoId, _usersConfig.SaltLength);
		}

		/// <summary>
		/// Tries to get the user by username.
		/// </summary>
		public bool TryGetUser(string username, [NotNullWhen(true)] out FtpUser? user)
		{
			return _userStore.TryGetUser(username, out user);
		}

		/// <summary>
		/// Removes the user with the given username.
		/// </summary>
		public bool RemoveUser(string username)
		{
			return _userStore.RemoveUser(username);
		}

		/// <summary>
		/// Validates the user and updates it in the store.
		/// </summary>
		public void Update(FtpUser user)
		{
			var validator = _userValidatorFunc();
			// Unlike Create, no availability check is made; the Update rule set alone decides.
			validator.Validate(user, opt => opt.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Update));
			_userStore.Update(user);
		}

		/// <summary>
		/// Validates user password.
		/// </summary>
		/// <param name="user">A user whose password to validate.</param>
		/// <param name="password">The password.</param>
		/// <returns><c>true</c> if provided password is same as user's.</returns>
		public bool ValidatePassword(FtpUser user, string password)
		{
			if (!FtpUser.CheckPassword(user, password))
			{
				return false;
			}

			// Only after a successful check is the plain password in hand, so this is the one
			// point where an old algorithm or salt length can be rehashed with current settings.
			if (_usersConfig.AutoMigrate && user.PasswordBlob is { } blob && (blob.Algorithm != _usersConfig.HashingAlgoId || blob.Salt.Length != _usersConfig.SaltLength))
			{
				Log.Debug("Upgrading user {Username} password credentials to {Algo}", user.Username,
					_usersConfig.HashingAlgoId);
				SetUserPassword(user, password);
				// The new blob is only on the in-memory user until it is written back here; a
				// failed validation throws after the password has already been checked.
				Update(user);
			}

			return true;
		}

		public UserStore(Func<IValidator<FtpUser>> userValidatorFunc, UsersConfig usersConfig, IUserStore userStore)
		{
			_usersConfig = usersConfig;
			_userValidatorFunc = userValidatorFunc ?? throw new ArgumentNullException(nameof(userValidatorFunc));
			_userStore = userStore ?? throw new ArgumentNullException(nameof(userStore));
		}

		/// <summary>
		/// Computes a new salt of the given salt length and the hash of the password with it.
		/// </summary>
		public static (byte[], byte[]) ComputeSaltAndHash(string password, HashingAlgorithmId hashAlgo, int saltLength,
			SaltOrder saltOrder)
		{
			var newSalt = SaltGenerator.CreateSalt(saltLength);
			var newHash = ComputeHash(password, hashAlgo, newSalt, saltOrder);
			return (newSalt, newHash);
		}

		/// <summary>
		/// Computes a new salt of the given salt length and a new hash and sets it as the user's salt and password. Uses the
		/// provided hashing algorithm.
		/// </summary>
		public static void SetUserPassword(FtpUser user, string password,
			HashingAlgorithmId hashAlgo, int saltLength)
		{
			// The default SaltOrder is always used for new hashes; stored blobs keep their own
			// order so older hashes still verify.
			var saltOrder = default(SaltOrder);
			var (newSalt, newHash) = ComputeSaltAndHash(password, hashAlgo, saltLength, saltOrder);
			user.PasswordBlob = new UserPasswordBlob(newHash, hashAlgo, newSalt, saltOrder);
		}

		internal static byte[] ComputeHash(string password, HashingAlgorithmId hashAlgoId, byte[] salt, SaltOrder saltOrder)
		{
			if (password == null)
			{
				throw new ArgumentNullException(nameof(password));
			}

			// The default algorithm id is treated as unset and rejected rather than hashing with
			// it.
			if (hashAlgoId == default(HashingAlgorithmId))
			{
				throw new ArgumentException("Hashing algorithm is not defined.", nameof(hashAlgoId));
			}

			// Leading and trailing whitespace is trimmed before hashing, so "pw" and " pw "
			// produce the same hash.
			var passwordBytes = Encoding.UTF8.GetBytes(password.Trim());

			var hasher = new FtpUserPasswordHasher(hashAlgoId).GetPasswordHasher();
			// A SaltOrder other than the two cases feeds nothing but still finalizes, hashing an
			// empty input.
			switch (saltOrder)
			{
				case SaltOrder.PasswordThenSalt:
				{
					hasher.Update(passwordBytes, 0, passwordBytes.Length);
					hasher.Update(salt, 0, salt.Length);
					break;
				}
				case SaltOrder.SaltThenPassword:
				{
					hasher.Update(salt, 0, salt.Length);
					hasher.Update(passwordBytes, 0, passwordBytes.Length);
					break;
				}
			}

			return hasher.FinalizeHash();
		}

		private static ValidationException CreateValidationException(FtpUser user)
		{
			return new ValidationException(new[]
			{
				new ValidationFailure("Username", "Username already exists.", user.Username)
			}).WithSource($"Cannot save user credentials of {user.Username.EscapeMarkup()}");
		}

		private readonly IUserStore _userStore;
		private readonly Func<IValidator<FtpUser>> _userValidatorFunc;
		private readonly UsersConfig _usersConfig;
	}
}
