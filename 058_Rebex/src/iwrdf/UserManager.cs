/*
 * Manages users held in a jczhj store. Adding and updating first run a freshly built
 * FluentValidation validator with a rule set, while lookups, listing and deletion go straight to
 * the store. Passwords become a salted hash built from the algorithm and salt length in the nyzzk
 * config. VerifyPassword checks a password through nkhud.aexgk and, when the config asks for it,
 * rehashes an outdated stored hash and saves it through UpdateUser.
 */
namespace iwrdf;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using FluentValidation;
using Rebex.SftpServer.Config;
using Serilog;
using Spectre.Console;

public class UserManager
{
	private readonly jczhj store;
	private readonly System.Func<IValidator<nkhud>> validatorFactory;
	private readonly nyzzk config;

	public UserManager(System.Func<IValidator<nkhud>> userValidatorFunc, nyzzk usersConfig, jczhj userStore)
	{
		config = usersConfig;
		validatorFactory = userValidatorFunc ?? throw new System.ArgumentNullException(global::ah.ax(823));
		store = userStore ?? throw new System.ArgumentNullException(global::ah.ax(793));
	}

	public nkhud this[string username] => store[username];

	public void AddUser(nkhud user)
	{
		// ThrowOnFailures makes Validate throw a ValidationException instead of returning a
		// result, so a user failing the cumxv rule set never reaches the store.
		validatorFactory().Validate(user, static x => x.ThrowOnFailures().IncludeRuleSets(yepxr.cumxv));
		if (store.rdujz(user.mptqb))
		{
			throw CreateDuplicateUserException();
		}

		// A yaaxb thrown by raiwb is turned into the same duplicate error as the check above, so
		// callers see one exception for a taken name either way.
		try
		{
			var db = store;
			var val = user;
			db.raiwb(val);
			Serilog.Log.Information(global::ah.ax(787), user.mptqb);
		}
		catch (yaaxb)
		{
			throw CreateDuplicateUserException();
		}

		// Builds one failure carrying the user's mptqb as the attempted value. The name in the
		// message goes through EscapeMarkup, so brackets in it are not read as console markup.
		FluentValidation.ValidationException CreateDuplicateUserException() => qckws.vamdr(new FluentValidation.ValidationException(new FluentValidation.Results.ValidationFailure[] { new(global::ah.ax(153), global::ah.ax(146), user.mptqb) }), global::ah.ax(5257) + Spectre.Console.StringExtensions.EscapeMarkup(user.mptqb) + global::ah.ax(230));
	}

	public System.Collections.Generic.IReadOnlyCollection<nkhud> GetUsers()
	{
		return store.muwaj();
	}

	public bool UserExists(string username)
	{
		return store.rdujz(username);
	}

	public void SetPassword(nkhud user, string password)
	{
		SetPasswordHash(user, password, config.nedgl, config.iudjb);
	}

	public bool TryGetUser(string username, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out nkhud? user) => store.vtylh(username, out user);

	public bool DeleteUser(string username) => store.unzzg(username);

	public void UpdateUser(nkhud user)
	{
		validatorFactory().Validate(user, static x => x.ThrowOnFailures().IncludeRuleSets(yepxr.ytpgw));
		store.wbedz(user);
	}

	public bool VerifyPassword(nkhud user, string password)
	{
		if (!nkhud.aexgk(user, password))
		{
			return false;
		}

		// Rehashing happens only after a correct password, since the plain text is needed; e.g. a
		// stored hash whose wzehn is 16 bytes while iudjb, the salt length, is 32 is rebuilt with
		// a fresh 32-byte salt.
		if (config.uhqej && user.ikies is { } storedHash && (storedHash.gdrgo != config.nedgl || storedHash.wzehn.Length != config.iudjb))
		{
			Serilog.Log.Debug(global::ah.ax(890), user.mptqb, config.nedgl);
			SetPasswordHash(user, password, config.nedgl, config.iudjb);
			UpdateUser(user);
		}
		return true;
	}

	public static (byte[] Salt, byte[] Hash) CreatePasswordHash(string password, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, int saltLength, SaltOrder saltOrder)
	{
		var salt = paqwo.yniwl(saltLength);
		return (salt, ComputeHash(password, hashAlgorithm, salt, saltOrder));
	}

	/// <summary>
	/// Hashes with the default SaltOrder and replaces user.ikies; nothing here calls the store, so
	/// callers save the user themselves, as VerifyPassword does.
	/// </summary>
	public static void SetPasswordHash(nkhud user, string password, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, int saltLength)
	{
		var (sa, hash) = CreatePasswordHash(password, hashAlgorithm, saltLength, default);
		user.ikies = new(hash, hashAlgorithm, sa, default);
	}

	internal static byte[] ComputeHash(string password, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] salt, SaltOrder saltOrder)
	{
		if (password == null)
		{
			throw new System.ArgumentNullException(global::ah.ax(584));
		}
		else if (hashAlgorithm == default)
			throw new System.ArgumentException(global::ah.ax(171), global::ah.ax(182));

		// The password is trimmed before UTF-8 encoding, so " secret " and "secret" give the same
		// hash.
		var pass = System.Text.Encoding.UTF8.GetBytes(password.Trim());
		var hashAlgo = new etqip(hashAlgorithm).xuikd();
		switch (saltOrder)
		{
			case SaltOrder.PasswordThenSalt:
				hashAlgo.dkrzj(pass, 0, pass.Length);
				hashAlgo.dkrzj(salt, 0, salt.Length);
				break;

			case SaltOrder.SaltThenPassword:
				hashAlgo.dkrzj(salt, 0, salt.Length);
				hashAlgo.dkrzj(pass, 0, pass.Length);
				break;
		}

		return hashAlgo.lqekd();
	}
}
