/*
 * Service layer over IUserStore. It validates users with a fresh validator from the factory before
 * adding or updating them, and it sets password hashes using the algorithm and salt size from
 * UsersConfig. A successful check against a hash made with an older algorithm or salt size
 * rehashes the password with the current settings and saves the user, so stored hashes migrate on
 * login.
 */
using FluentValidation;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;

using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;

using Serilog;


namespace Rebex.SftpServer.Users
{
	public class UserMan
	{
		public UserMan(Func<IValidator<User>> userValidatorFunc, RuntimeConfig.UsersConfig usersConfig, IUserStore userStore)
		{
			_usersConfig = usersConfig;
			_userValidatorFunc = userValidatorFunc ?? throw new ArgumentNullException(Strings.EXSrvInitFuncValidator);
			_userStore = userStore ?? throw new ArgumentNullException(Strings.EXSrvInitUserStore);
		}


		private readonly IUserStore _userStore;
		private readonly Func<IValidator<User>> _userValidatorFunc;
		private readonly RuntimeConfig.UsersConfig _usersConfig;


		public User this[string username] => _userStore[username];

		public void Add(User user)
		{
			// ThrowOnFailures makes an invalid user throw before the store is touched. The Create
			// rule set applies here, while Update uses Import.
			var validRes = _userValidatorFunc().Validate(user, opt => opt.ThrowOnFailures().IncludeRuleSets(Ruleset.Create));

			// A duplicate username is reported as a validation failure. An
			// AuthenticationFailedException from the store is turned into the same failure.
			if(_userStore.Exists(user.Username))
				throw CreateUserExistsException(user);

			try
			{
				_userStore.Add(user);
				Log.Information(Strings.SrvUserCreated, user.Username);
			}
			catch (AuthenticationFailedException)
			{
				throw CreateUserExistsException(user);
			}
		}

		public IReadOnlyCollection<User> GetUsers()
		{
			return _userStore.List();
		}

		public bool Exists(string username)
		{
			return _userStore.Exists(username);
		}

		public void SetUserPassword(User user, string password)
		{
			SetPasswordHash(user, password, _usersConfig.PasswordHashAlgorithm, _usersConfig.PasswordSaltSize);
		}

		public bool GetUser(string username, out User user)
		{
			return _userStore.TryGetUser(username, out user);
		}

		public bool RemoveUser(string username)
		{
			return _userStore.Delete(username);
		}

		public void Update(User user)
		{
			_userValidatorFunc().Validate(user, opt=> opt.ThrowOnFailures().IncludeRuleSets(Ruleset.Import));

			_userStore.Update(user);
		}

		/// <summary>
		/// A user with no password set makes User.ValidatePassword throw instead of returning
		/// false.
		/// </summary>
		public bool ValidatePassword(User user, string password)
		{
			bool invalid = !User.ValidatePassword(user, password);
			if (invalid)
				return false;

			// No rehash is needed only when both the algorithm and the salt length match the
			// config. For example, a 16-byte salt against a configured 32 forces a rehash.
			if (user.HashAlgorithm == _usersConfig.PasswordHashAlgorithm
				&& user.Salt.Length == _usersConfig.PasswordSaltSize)
				return true;

			//new config
			Log.Debug("User {user} used old password algorithm, changing to {algorithm}", user.Username, _usersConfig.PasswordHashAlgorithm);
			// The plaintext password is at hand only here. The new hash gets a fresh salt and is
			// saved through Update, which throws if the Import rules fail.
			SetPasswordHash(user, password, _usersConfig.PasswordHashAlgorithm, _usersConfig.PasswordSaltSize);
			Update(user);
			return true;


		}

		public static (byte[] salt, byte[] hash) GeneratePasswordHash(string password, HashingAlgorithmId hashAlg, int saltLength, SaltOrder order)
		{
			// A fresh random salt on each call means setting the same password twice stores
			// different hashes.
			var salt = RandomNumberGenerator.GetBytes(saltLength);

			var hash = HashPassword(password, hashAlg, salt, order);

			return (salt, hash);
		}

		public static void SetPasswordHash(User user, string password, HashingAlgorithmId hashAlg, int saltLength)
		{
			SaltOrder order = default;
			var (salt, hash) = GeneratePasswordHash(password, hashAlg, saltLength, order);
			user.Hash = hash;
			user.Salt = salt;
			user.SaltOrder = order;
			user.HashAlgorithm = hashAlg;

		}

		internal static byte[] HashPassword(string password, HashingAlgorithmId hashAlg, byte[] salt, SaltOrder order)
		{
			if (password == null)
				throw new ArgumentNullException(nameof(password));

			if (hashAlg == default(HashingAlgorithmId))
				throw new ArgumentException("Invalid hash algorithm", nameof(hashAlg));

			// The password is trimmed before encoding, so " secret " and "secret" hash alike.
			var passwordBytes = Encoding.UTF8.GetBytes(password.Trim());

			var hasher = new HashingAlgorithm(hashAlg).CreateTransform();
			// The salt and the password must be fed in the same order that is stored with the
			// user, or the later comparison fails.
			switch (order)
			{
				case SaltOrder.PasswordThenSalt:
					hasher.Process(passwordBytes, 0, passwordBytes.Length);
					hasher.Process(salt, 0, salt.Length);
					break;
				case SaltOrder.SaltThenPassword:
					hasher.Process(salt, 0, salt.Length);
					hasher.Process(passwordBytes, 0, passwordBytes.Length);
					break;
				default:
					break;
			}
			

			return hasher.GetHash();
		}

		private static FluentValidation.ValidationException CreateUserExistsException(User user)
		{
			// The failure is raised against the username property, so it reads like any other
			// validation error.
			return new FluentValidation.ValidationException(new[] { new FluentValidation.Results.ValidationFailure(Strings.UValiUsername, $"User {user.Username} already exists", user.Username ) });
		}

    }
}
