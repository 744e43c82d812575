using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using FluentValidation;
using FluentValidation.Results;
using Spectre.Console;

namespace Rebex.SftpServer;

/// <summary>
///     Provides a validated, cleaned-up and consistent user API over the user store.
/// </summary>
public class UserStorage
{
    /// <summary>
    /// Every change passes through this store; this class only adds trimming, validation and hash
    /// upgrades in front of it.
    /// </summary>
    private readonly IUserStore store;
    private readonly Func<IValidator<UserProfile>> validatorFactory;
    private readonly PasswordHashingOptions hashingOptions;

    /// <summary>
    ///     Creates the user storage API with given validator and user repository.
    /// </summary>
    public UserStorage(Func<IValidator<UserProfile>> userValidatorFunc, PasswordHashingOptions options,
        IUserStore userStore)
    {
        hashingOptions = options;
        validatorFactory = userValidatorFunc ?? throw new ArgumentNullException(nameof(userValidatorFunc));
        store = userStore ?? throw new ArgumentNullException(nameof(userStore));
    }

    /// <summary>
    ///     Gets a specified user profile.
    /// </summary>
    /// <exception cref="KeyNotFoundException">The user doesn't exist in the store.</exception>
    public UserProfile this[string username] => store[username];

    /// <summary>
    ///     Tries to add a new user to the DB. User with same name cannot already exist.
    /// </summary>
    public void AddUser(UserProfile profile)
    {
        // Trimming happens before validation and the duplicate check, so " bob" and "bob" are
        // treated as the same name.
        profile.Username = profile.Username.Trim();

        // A fresh validator is taken for each call; the Create rule set throws a
        // ValidationException on the first failing profile, before the store is touched.
        validatorFactory().Validate(profile,
            strategy => strategy.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Create));

        // This early check gives the common duplicate case a clear error without relying on the
        // store to reject it.
        if (store.Contains(profile.Username))
        {
            throw CreateAlreadyExistsException();
        }

        // The store can still report a duplicate if another caller adds the same name between the
        // check and the add, so that case is mapped to the same validation error.
        try
        {
            store.Add(profile);
            Serilog.Log.Information("Added user {Username}.", profile.Username);
        }
        catch (UserAlreadyExistsException)
        {
            throw CreateAlreadyExistsException();
        }

        // Duplicates are reported as a validation failure on "Username" so callers handle them
        // like any other invalid input; the name is markup-escaped so brackets in it cannot break
        // console formatting.
        ValidationException CreateAlreadyExistsException()
        {
            var error = new ValidationFailure("Username", "User already exists", profile.Username);
            var exception = new ValidationException(new[] { error });
            return ExceptionExtensions.WithMarkupMessage(exception,
                "User [s]" + profile.Username.EscapeMarkup() + "[/] already exists");
        }
    }

    /// <summary>
    ///     Enumerates all user profiles registered in the store.
    /// </summary>
    public IReadOnlyCollection<UserProfile> GetUsers()
    {
        return store.GetAll();
    }

    /// <summary>
    ///     Checks if a user with given name exists in the store.
    /// </summary>
    public bool UserExists(string username)
    {
        return store.Contains(username);
    }

    /// <summary>
    ///     Updates a user's password to a new one.
    /// </summary>
    public void SetPassword(UserProfile profile, string newPassword)
    {
        // Only the in-memory profile changes here; the caller must call UpdateUser to persist the
        // new hash.
        profile.PasswordHash = PasswordHasher.Hash(newPassword.AsSpan(), hashingOptions.KeyParameters);
    }

    /// <summary>
    ///     Tries to read a user's profile from the store.
    /// </summary>
    public bool TryGetUser(string username, [NotNullWhen(true)] out UserProfile? profile)
    {
        return store.TryGet(username, out profile);
    }

    /// <summary>
    ///     Tries to remove a user from the store.
    /// </summary>
    /// <returns>True if the user was removed, false if user didn't exist there.</returns>
    public bool RemoveUser(string username)
    {
        return store.Remove(username);
    }

    /// <summary>
    ///     Overwrites (replaces) existing user profile.
    /// </summary>
    /// <exception cref="KeyNotFoundException">The profile doesn't currently exist in the store.</exception>
    public void UpdateUser(UserProfile profile)
    {
        // validate the new representation
        validatorFactory().Validate(profile,
            strategy => strategy.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Update));

        store.Update(profile);
    }

    /// <summary>
    ///     Verifies a login attempt against user's password.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///         This can be an expensive operation when <see cref="PasswordHashingOptions.UpgradePasswords">password upgrading</see> is enabled.
    ///         To ensure optimal responsiveness for applications with UI, execute it on a background thread.
    ///     </para>
    ///     <para>
    ///         The method itself is not thread-safe. Users should synchronize calls to this method and any
    ///         other methods to prevent passing data between them.
    ///     </para>
    /// </remarks>
    /// <param name="profile">User profile to use for the check.</param>
    /// <param name="password">The password to check.</param>
    /// <returns>True if the password is correct, false otherwise.</returns>
    public bool VerifyPassword(UserProfile profile, string password) => VerifyPassword(profile, password.AsSpan());

    /// <inheritdoc cref="VerifyPassword(UserProfile,string)"/>
    public bool VerifyPassword(UserProfile profile, ReadOnlySpan<char> password)
    {
        // Profiles without a local hash cannot be checked here, and this is reported as misuse
        // rather than as a wrong password.
        var hash = profile.PasswordHash ?? throw new InvalidOperationException("User has no local password");
        if (!PasswordHasher.Verify(password, hash, out var keyParams))
        {
            return false;
        }

        // The hash is rewritten only after a successful check, because only then is the plaintext
        // known to be right.
        if (hashingOptions.UpgradePasswords)
        {
            // A hash made with older key parameters is rehashed with the current ones and saved,
            // so stored hashes move to the current settings at the next good login.
            if (keyParams != hashingOptions.KeyParameters)
            {
                // owr password format has changed (probably stronger), use the new one
                profile.PasswordHash = PasswordHasher.Hash(password, hashingOptions.KeyParameters);
                // This runs the Update validation and the store write, so a login can throw if the
                // profile no longer validates or has left the store.
                UpdateUser(profile);
            }
        }

        return true;
    }
}
