using FluentValidation;
using FluentValidation.Results;
using LiteDB;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Services;
using Serilog;
using Spectre.Console;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace Rebex.SftpServer.Users
{
    /// <summary>
    /// Provides user management services.
    /// </summary>
    public class UserStore
    {
        private readonly IUserStore userStore;
        private readonly Func<IValidator<User>> userValidatorFunc;
        private readonly UsersConfig usersConfig;

        /// <summary>
        /// Constructs a <see cref="UserStore"/> instance.
        /// </summary>
        /// <param name="userValidatorFunc"></param>
        /// <param name="usersConfig"></param>
        /// <param name="userStore"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public UserStore(Func<IValidator<User>> userValidatorFunc, UsersConfig usersConfig, IUserStore userStore)
        {
            this.usersConfig = usersConfig;
            this.userValidatorFunc = userValidatorFunc ?? throw new ArgumentNullException(nameof(userValidatorFunc));
            this.userStore = userStore ?? throw new ArgumentNullException(nameof(userStore));
        }

        /// <summary>
        /// Gets a <see cref="User"/> entity by its username.
        /// </summary>
        /// <param name="username">The username to look for.</param>
        /// <returns>The <see cref="User" /> entity matching the username.</returns>
        /// <exception cref="KeyNotFoundException">There is no user matching the username.</exception>
        public User this[string username] => userStore[username];

        /// <summary>
        /// Adds a <see cref="User"/> to the user store.
        /// </summary>
        /// <param name="item">The user to add.</param>
        /// <exception cref="ValidationException">The user is invalid or already exists.</exception>
        public void Add(User item)
        {
            // Built lazily so the message is only formatted when a duplicate is found; the same
            // exception serves both the pre-check and a database rejection, so callers see one
            // failure for "already exists".
            ValidationException CreateUserExistsException() => ExceptionExtensions.WithMessage(
                new ValidationException(new[] { new ValidationFailure(string.Empty, "User already exists.", item.Username) }),
                $"User with username '{item.Username.EscapeMarkup()}' already exists."
            );

            // A fresh validator is created per call through the factory, so no validator state is
            // shared between concurrent adds.
            var validator = userValidatorFunc();
            // ThrowOnFailures turns any rule failure into a ValidationException, so nothing below
            // runs for an invalid user.
            validator.Validate(item, strategy => strategy.ThrowOnFailures().IncludeRuleSets(RuleSets.User));

            // Pre-check gives a clear error in the common case; it cannot stop a concurrent insert
            // of the same name between this check and Insert.
            if (userStore.ContainsUsername(item.Username))
            {
                throw CreateUserExistsException();
            }
            try
            {
                userStore.Insert(item);
                Log.Information("Adding user {username}", item.Username);
            }
            catch (LiteException)
            {
                throw CreateUserExistsException();
            }
        }

        /// <summary>
        /// Gets all the users from the user store.
        /// </summary>
        public IReadOnlyCollection<User> GetAll() => userStore.GetAll();

        /// <summary>
        /// Determines whether a Username is already in use in the user database.
        /// </summary>
        /// <param name="username">the username to look for</param>
        /// <returns>TRUE if the username exists in the user database, false otherwise</returns>
        public bool Exists(string username) => userStore.ContainsUsername(username);

        /// <summary>
        /// Inserts the password hash version of the supplied plaintext password into <see cref="User.Password"/>.
        /// </summary>
        /// <param name="user">The user entity whose password will be set.</param>
        /// <param name="plaintext">A plaintext password.</param>
        public void SetPassword(User user, string plaintext)
        {
            SavePassword(user, plaintext, usersConfig.PasswordHashAlgorithm, usersConfig.SaltByteLength);
        }

        /// <summary>
        /// Tries to get a user with the specified name.
        /// </summary>
        /// <param name="username">The username of the user to retrieve.</param>
        /// <param name="user">Contains the user with matching name.</param>
        /// <returns><c>true</c> if a user with that name could be found; otherwise, <c>false</c>.</returns>
        public bool TryGet(string username, [MaybeNullWhen(false)] out User user) => userStore.TryGet(username, out user);

        /// <summary>
        /// Removes a user from the user store.
        /// </summary>
        /// <param name="username">The username of the user to remove.</param>
        /// <returns><c>true</c> if a user matching that username was found and removed; otherwise, <c>false</c>.</returns>
        public bool Remove(string username) => userStore.Delete(username);

        /// <summary>
        /// Verifies a submitted password against the user's stored password hash
        /// </summary>
        /// <param name="user">The user to validate the password against.</param>
        /// <param name="password">The plaintext submitted password.</param>
        /// <returns><c>true</c> if the user password matches the supplied password, <c>false</c> otherwise.</returns>
        public bool ValidatePassword(User user, string? password)
        {
            // Only a correct password may trigger migration, because the plaintext is needed to
            // compute the new hash.
            if (!User.VerifyPassword(user, password))
                return false;

            // Rehashes when either the algorithm or the salt length differs from configuration,
            // e.g. a 16-byte salt with a configured 32 is upgraded even if the algorithm matches.
            if (usersConfig.AutoMigrateOutdatedPasswords && user.Password is not null && (user.Password.HashAlgorithm != usersConfig.PasswordHashAlgorithm || user.Password.Salt.Length != usersConfig.SaltByteLength))
            {
                Log.Debug("Updating outdated password hash for user {username} using {hashAlg}", user.Username, usersConfig.PasswordHashAlgorithm);
                // Password is non-null here because verification above succeeded against a stored
                // hash.
                SavePassword(user, password!, usersConfig.PasswordHashAlgorithm, usersConfig.SaltByteLength);
                // Persisting runs the edit rule set, so a user that fails validation makes a
                // successful login throw instead of returning true.
                Save(user);
            }
            return true;
        }

        /// <summary>
        /// Persists changes to a <see cref="User"/> to the configured user store.
        /// </summary>
        /// <param name="user">The user to save.</param>
        /// <exception cref="ValidationException">A validation error.</exception>
        public void Save(User user)
        {
            var validator = userValidatorFunc();
            // Edits use the UserEdit rule set rather than the User rule set applied on Add.
            validator.Validate(user, strategy => strategy.ThrowOnFailures().IncludeRuleSets(RuleSets.UserEdit));

            // Upsert inserts the user if no record exists, so Save can also create a user without
            // the duplicate check done by Add.
            userStore.Upsert(user);
        }

        public static (byte[] Salt, byte[] Hash) GetSaltAndHash(string plaintext, HashingAlgorithmId hashAlg, int saltByteLength, SaltOrder saltOrder)
        {
            // A new random salt on every call means hashing the same password twice yields
            // different results.
            var salt = SaltGenerator.GetSalt(saltByteLength);
            var hash = GetPasswordHash(plaintext, hashAlg, salt, saltOrder);
            return (salt, hash);
        }

        public static void SavePassword(User user, string plaintext, HashingAlgorithmId hashAlg, int saltByteLength)
        {
            // New hashes always use the default salt order; stored hashes keep their own order so
            // older ones still verify.
            var saltOrder = default(SaltOrder);
            var (salt, hash) = GetSaltAndHash(plaintext, hashAlg, saltByteLength, saltOrder);
            user.Password = new PasswordHash(hash, hashAlg, salt, saltOrder);
        }

        internal static byte[] GetPasswordHash(string plaintext, HashingAlgorithmId hashAlg, byte[] salt, SaltOrder saltOrder)
        {
            if (plaintext is null)
                throw new ArgumentNullException(nameof(plaintext));
            // The default algorithm value is refused so that a hash is never produced without a
            // real algorithm.
            if (hashAlg == default)
                throw new ArgumentException(ExceptionMessages.PasswordHashing.NoneSpecifiedForComparison, nameof(hashAlg));

            // Leading and trailing whitespace is trimmed, so "pw " and "pw" hash identically;
            // verification must trim the same way.
            var plaintextUTF8 = Encoding.UTF8.GetBytes(plaintext.Trim());

            var hasher = new HashAlgorithmProvider(hashAlg).GetHasher();
            switch (saltOrder)
            {
                case SaltOrder.PasswordThenSalt:
                    hasher.Update(plaintextUTF8, 0, plaintextUTF8.Length);
                    hasher.Update(salt, 0, salt.Length);
                    break;
                case SaltOrder.SaltThenPassword:
                    hasher.Update(salt, 0, salt.Length);
                    hasher.Update(plaintextUTF8, 0, plaintextUTF8.Length);
                    break;
                // An unknown salt order feeds no data at all, so the result is the hash of empty
                // input for every password.
                default:
                    break;
            }
            return hasher.Finish();
        }
    }
}
