/*
 * Manages user records on top of an IUserStore, adding validation and password hashing. Adds and
 * updates are checked by a validator created fresh from the factory on each call, using the Create
 * or Update rule set, and failures throw. Passwords are hashed with a random salt fed in before
 * the password, and the salt, algorithm and order are stored with the hash. VerifyPassword can
 * rehash and save a user whose stored hash no longer matches the configured algorithm or salt
 * size.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using FluentValidation;
using FluentValidation.Results;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.Users;

/// <summary>
/// <see cref="UserDefinition"/> validation and management. It wraps an implementation of
/// <see cref="IUserStore"/> to provide basic user management API
/// </summary>
public class UserManager
{
    private readonly IUserStore _userStore;
    private readonly Func<IValidator<UserDefinition>> _userValidatorFunc;
    private readonly PasswordOptions _passwordOptions;

    public UserManager(Func<IValidator<UserDefinition>> userValidatorFunc, PasswordOptions passwordOptions,
        IUserStore userStore)
    {
        _passwordOptions = passwordOptions;
        _userValidatorFunc = userValidatorFunc ?? throw new ArgumentNullException(nameof(userValidatorFunc));
        _userStore = userStore ?? throw new ArgumentNullException(nameof(userStore));
    }

    /// <summary>
    /// Get user definition by <paramref name="username"/>.
    /// </summary>
    public UserDefinition this[string username] => _userStore[username];

    /// <summary>
    /// Add user
    /// </summary>
    public void AddUser(UserDefinition user)
    {
        // Trimmed before validation so the rules, the existence check and the store all see the
        // same name, e.g. " alice " becomes "alice".
        user.Username = user.Username.Trim();

        _userValidatorFunc().Validate(user,
            options => options.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Create));

        // A taken name fails here, and a DuplicateUserException from Add is turned into the same
        // ValidationException, so callers see one error type.
        if (_userStore.Exists(user.Username))
        {
            throw CreateUserExistsException(user);
        }

        try
        {
            _userStore.Add(user);
            Log.Information("Added user {Username}.", user.Username);
        }
        catch (DuplicateUserException)
        {
            throw CreateUserExistsException(user);
        }
    }

    /// <summary>
    /// Get all users
    /// </summary>
    public IReadOnlyCollection<UserDefinition> GetUsers()
    {
        return _userStore.GetAll();
    }

    /// <summary>
    /// Check if user with given <paramref name="username"/> exists
    /// </summary>
    public bool UserExists(string username)
    {
        return _userStore.Exists(username);
    }

    /// <summary>
    /// Set user password
    /// </summary>
    public void SetPassword(UserDefinition user, string password)
    {
        SetPasswordHash(user, password, _passwordOptions.HashingAlgorithm, _passwordOptions.SaltSize);
    }

    /// <summary>
    /// Try to retrieve user by <paramref name="username"/>
    /// </summary>
    public bool TryGetUser(string username, [NotNullWhen(true)] out UserDefinition? user)
    {
        return _userStore.TryGet(username, out user);
    }

    /// <summary>
    /// Remove user from user store
    /// </summary>
    public bool RemoveUser(string username)
    {
        return _userStore.Remove(username);
    }

    /// <summary>
    /// Update user
    /// </summary>
    public void UpdateUser(UserDefinition user)
    {
        _userValidatorFunc().Validate(user,
            options => options.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Update));

        _userStore.Update(user);
    }

    public bool VerifyPassword(UserDefinition user, string? psw)
    {
        if (!UserDefinition.CheckPassword(user, psw))
        {
            return false;
        }

        //rehash password if requested
        if (_passwordOptions.RehashPasswords)
        {
            PasswordHashInfo? hash = user.PasswordHash;
            // A hash counts as stale when its algorithm differs or its salt length is not
            // SaltSize, e.g. a 16-byte salt when SaltSize is 32. Rehashing uses the plaintext that
            // just passed the check and saves through UpdateUser, so Update-rule validation
            // failures propagate out of a successful verification.
            if (hash != null && (hash.Algorithm != _passwordOptions.HashingAlgorithm || hash.Salt.Length != _passwordOptions.SaltSize))
            {
                Log.Debug("Rehashing password for user {User:l} using {Alg}",
                    user.Username, _passwordOptions.HashingAlgorithm);
                SetPasswordHash(user, psw, _passwordOptions.HashingAlgorithm, _passwordOptions.SaltSize);
                UpdateUser(user);
            }
        }

        return true;
    }

    public static (byte[] salt, byte[] hash) HashPassword(string password, HashingAlgorithmId hashId, int saltLen,
        SaltOrder so)
    {
        // Each call draws a new random salt of saltLen bytes, so the same password hashes
        // differently every time.
        byte[] salt = CryptoRandom.GetBytes(saltLen);
        byte[] hash = ComputeHash(password, hashId, salt, so);

        return (salt, hash);
    }

    public static void SetPasswordHash(UserDefinition user, string? password, HashingAlgorithmId hashingAlgorithmId, int saltSize)
    {
        ArgumentNullException.ThrowIfNull(password);
        if (password == "")
        {
            throw new ArgumentException("Password cannot be empty.", nameof(password));
        }

        // New hashes always use salt-then-password, and this order is recorded in PasswordHashInfo
        // together with the algorithm and salt.
        const SaltOrder so = SaltOrder.SaltThenPassword;

        (byte[] salt, byte[] hash) = HashPassword(password, hashingAlgorithmId, saltSize, so);

        user.PasswordHash = new PasswordHashInfo(hash, hashingAlgorithmId, salt, so);
    }

    internal static byte[] ComputeHash(string? password, HashingAlgorithmId hashingAlgorithmId,
        byte[] salt, SaltOrder so)
    {
        if (password == null)
        {
            throw new ArgumentNullException(nameof(password));
        }

        if (hashingAlgorithmId == default(HashingAlgorithmId))
        {
            throw new ArgumentException("Hash algorithm is not set.", nameof(hashingAlgorithmId));
        }

        // The password is trimmed before UTF-8 encoding, so leading and trailing whitespace never
        // affects the hash: "secret " and "secret" give the same bytes.
        byte[] pswBytes = System.Text.Encoding.UTF8.GetBytes(password.Trim());

        HashingAlgorithm hasher = new HashingAlgorithmProvider(hashingAlgorithmId).CreateHashingAlgorithm();

        // Salt and password bytes go into one hasher in the requested order, and a single digest
        // is produced over both.
        switch (so)
        {
            case SaltOrder.PasswordThenSalt:
                hasher.HashData(pswBytes, 0, pswBytes.Length);
                hasher.HashData(salt, 0, salt.Length);
                break;

            case SaltOrder.SaltThenPassword:
                hasher.HashData(salt, 0, salt.Length);
                hasher.HashData(pswBytes, 0, pswBytes.Length);
                break;
        }

        return hasher.ComputeHash();
    }

    private static ValidationException CreateUserExistsException(UserDefinition user)
    {
        // Builds a validation failure on the Username property carrying the attempted name, plus a
        // markup message in which the username is escaped so brackets in it are shown literally.
        return ExceptionExtensions.WithMarkupMessage(
            new ValidationException(
                new[] { new ValidationFailure("Username", "User already exists", user.Username) }),
            "User [s]" + user.Username.EscapeMarkup() + "[/] already exists");
    }
}
