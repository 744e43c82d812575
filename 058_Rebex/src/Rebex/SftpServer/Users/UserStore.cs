using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
using FluentValidation;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Data;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Represents the user account.
/// </summary>
public class UserAccount
{
	/// <summary>
	/// Initializes a new instance with the specified user name.
	/// </summary>
	/// <param name="userName">The user name.</param>
	public UserAccount(string userName)
	{
		UserName = userName;
	}

	/// <summary>
	/// Gets or sets the user name.
	/// </summary>
	public string UserName { get; set; }

	/// <summary>
	/// Gets or sets the expiration date and time of the password.
	/// </summary>
	/// <remarks>
	/// If <see langword="null"/>, the password does not expire.
	/// </remarks>
	public DateTime? PasswordExpiresAt { get; set; }

	/// <summary>
	/// Returns a value indicating whether the password is still valid.
	/// </summary>
	/// <returns><see langword="true"/> if the password has not expired yet, otherwise <see langword="false"/>.</returns>
	public bool IsPasswordValid()
	{
		// A null expiry is treated as DateTime.MaxValue, so it never compares as past. The
		// comparison uses local time, so PasswordExpiresAt is expected in local time.
		return (PasswordExpiresAt ?? DateTime.MaxValue) > DateTime.Now;
	}
}

/// <summary>
/// Represents a user store that contains local SFTP server accounts.
/// </summary>
public class UserStore(Func<IValidator<User>> createValidator, PasswordSettings passwordSettings, UserStoreContext database)
{
	/// <summary>
	/// The database and the validator factory are required. The password settings are stored
	/// without a null check.
	/// </summary>
	private readonly UserStoreContext database = database ?? throw new ArgumentNullException(nameof(database));
	private readonly Func<IValidator<User>> createValidator = createValidator ?? throw new ArgumentNullException(nameof(createValidator));
	private readonly PasswordSettings passwordSettings = passwordSettings;

	/// <summary>
	/// Gets the user with the specified user name.
	/// </summary>
	/// <param name="username">Name of the user to get.</param>
	/// <returns>The <see cref="User"/> that match with the specified name.</returns>
	/// <exception cref="KeyNotFoundException">A user with name <paramref name="username"/> does not exist.</exception>
	public User this[string username] => this.database[username];

	/// <summary>
	/// Adds the specified user into the database.
	/// </summary>
	/// <param name="user">The user to add.</param>
	/// <exception cref="ValidationException"><paramref name="user"/> did not pass validation or a user with the same name already exists.</exception>
	public void Add(User user)
	{
		// The name is trimmed before validation and the duplicate check, so " bob " and "bob"
		// count as the same user.
		user.UserName = user.UserName.Trim();

		// Add runs every rule set, while Save runs only ProtectedData. New users get the full
		// checks; edits to existing ones get the narrower set.
		createValidator()
			.Validate(user, x => x.ThrowOnFailures().IncludeRuleSets(RuleSets.All));

		// An early duplicate check gives a clear validation error before the database is touched.
		if (this.database.Contains(user.UserName))
		{
			throw CreateValidationException(ref user);
		}

		try
		{
			this.database.Add(user);
			Log.Information("User {Username} successfully added.", user.UserName);
		}
		catch (DuplicateKeyException)
		{
			// The database can still report a duplicate key if the same name was added after the
			// Contains check. It is turned into the same validation error, so callers only need to
			// handle one exception type.
			throw CreateValidationException(ref user);
		}
	}

	/// <summary>
	/// 	Returns a collection of all users.
	/// </summary>
	/// <returns>A read-only collection containing all users.</returns>
	public IReadOnlyCollection<User> GetAllUsers()
	{
		return this.database.GetAll();
	}

	/// <summary>
	/// Returns a value indicating whether a user with the specified name is found in the store.
	/// </summary>
	/// <param name="username">The name of the user to look for.</param>
	/// <returns>Returns <see langword="true"/> if a user with the specified name is found in the store, otherwise <see langword="false"/>.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="username"/> is <see langword="null"/>.</exception>
	public bool Contains(string username)
	{
		return this.database.Contains(username);
	}

	/// <summary>
	/// Enables the specified user.
	/// </summary>
	/// <param name="user">The user to enable.</param>
	/// <param name="password">The new password.</param>
	public void Enable(User user, string password)
	{
		// Enabling a user means setting a fresh hash with the current algorithm and salt length.
		// The result is not saved here; the caller has to call Save.
		Update(user, password, this.passwordSettings.HashingAlgorithm, this.passwordSettings.HashingRounds);
	}

	/// <summary>
	/// Tries to get the user with the specified name.
	/// </summary>
	/// <param name="username">The name of the user to find.</param>
	/// <param name="user">A <see cref="User"/> instance if the user with the specified name exists, otherwise <see langword="null"/>.</param>
	/// <returns><see langword="true"/> if the user with specified name was found, otherwise <see langword="false"/>.</returns>
	public bool TryGetUser(string username, [NotNullWhen(true)] out User? user)
	{
		return this.database.TryGet(username, out user);
	}

	/// <summary>
	/// Deletes the user with the specified name from the database.
	/// </summary>
	/// <param name="username">The name of the user to delete.</param>
	/// <returns><see langword="true"/> if the user was deleted from the database, otherwise <see langword="false"/>. Returns <see langword="false"/> even when the user with the specified name didn't exist in the database.</returns>
	public bool Delete(string username)
	{
		return this.database.Delete(username);
	}

	/// <summary>
	/// Saves the changes to the user in the database.
	/// </summary>
	/// <param name="user">The user to update.</param>
	/// <exception cref="ValidationException"><paramref name="user"/> did not pass validation.</exception>
	public void Save(User user)
	{
		createValidator()
			.Validate(user, x => x.ThrowOnFailures().IncludeRuleSets(RuleSets.ProtectedData));

		this.database.Save(user);
	}

	/// <summary>
	/// Verifies that the <paramref name="user"/> has the specified <paramref name="password"/>.
	/// </summary>
	/// <param name="user">The user to verify.</param>
	/// <param name="password">The password to verify.</param>
	/// <returns><see langword="true"/> if the user has the specified password, otherwise <see langword="false"/>.</returns>
	public bool VerifyPassword(User user, string password)
	{
		// Return early on a wrong password, so a hash upgrade only happens after the old hash has
		// been proven correct.
		if (!User.IsEnabled(user, password))
		{
			return false;
		}

		// HashingRounds is what Update uses as the salt length. A stored salt of a different
		// length, or a different algorithm, therefore triggers a re-hash. With UpgradeHashes off,
		// old hashes are kept as they are.
		if (this.passwordSettings.UpgradeHashes &&
				user.HashSettings is { } hash &&
				((hash.HashAlgorithm != this.passwordSettings.HashingAlgorithm) ||
				 (hash.Salt.Length != this.passwordSettings.HashingRounds)))
		{
			Log.Debug(
				"Upgrading user {User} to {To} hash...",
				user.UserName, this.passwordSettings.HashingAlgorithm);

			// The plaintext password is only at hand during a successful login, so that is the
			// only point where the hash can be replaced. Save then persists it straight away.
			Update(user, password, this.passwordSettings.HashingAlgorithm, this.passwordSettings.HashingRounds);
			this.Save(user);
		}

		return true;
	}

	public static (byte[] /* salt */, byte[] /* hash */) CreateHash(string password, HashingAlgorithmId hashAlgorithm, int saltLength, SaltOrder saltOrder)
	{
		// A new random salt on every call means the same password gives a different stored hash
		// each time.
		var salt = Tools.GenerateRandomBytes(saltLength);
		var hash = HashPassword(password, hashAlgorithm, salt, saltOrder);

		return (salt, hash);
	}

	public static void Update(User user, string password, HashingAlgorithmId hashAlgorithm, int saltLength)
	{
		// New hashes always put the salt before the password. Stored hashes keep their own order
		// in HashSettings, so both orders can still be checked.
		const SaltOrder saltOrder = SaltOrder.SaltThenPassword;

		ArgumentNullException.ThrowIfNull(password);

		// An empty password is rejected here, so no account can end up enabled with an empty
		// password.
		if (password.Trim().Length == 0)
		{
			throw new ArgumentException("Password must not be empty.", nameof(password));
		}

		var (salt, hash) = CreateHash(password, hashAlgorithm, saltLength, saltOrder);
		user.HashSettings = new HashSettings(hash, hashAlgorithm, salt, saltOrder);
	}

	internal static byte[] HashPassword(string password, HashingAlgorithmId hashAlgorithm, byte[] salt, SaltOrder saltOrder)
	{
		ArgumentNullException.ThrowIfNull(password);

		if (hashAlgorithm == HashingAlgorithmId.None)
		{
			throw new ArgumentException(
				Resources.ExceptionIdHashNone,
				nameof(hashAlgorithm));
		}

		// The password is trimmed before hashing, so leading and trailing whitespace is ignored.
		// For example, "abc " and "abc" give the same hash. Verification has to trim the same way
		// for the hashes to match.
		var bytes = System.Text.Encoding.UTF8.GetBytes(password.Trim());

		// generate hash
		var hash = new Hash(hashAlgorithm).BeginUpdate();

		// An unknown SaltOrder value falls through with nothing fed into the hash, so the result
		// depends on neither the salt nor the password.
		switch (saltOrder)
		{
			case SaltOrder.PasswordThenSalt:
			{
				hash.Update(bytes, 0, bytes.Length);
				hash.Update(salt, 0, salt.Length);
				break;
			}
			case SaltOrder.SaltThenPassword:
			{
				hash.Update(salt, 0, salt.Length);
				hash.Update(bytes, 0, bytes.Length);
				break;
			}
		}

		return hash.EndUpdate();
	}

	private static ValidationException CreateValidationException(ref User user)
	{
		// The Spectre markup message escapes the user name, so brackets in a name cannot be read
		// as markup.
		return new ValidationException(new[] { new FluentValidation.Results.ValidationFailure(nameof(User.UserName), LocalizableStrings.ValidationErrorUserAlreadyExists, user.UserName) })
			.AddData($"User [bold yellow]{user.UserName.EscapeMarkup()}[/] was not added.");
	}
}
