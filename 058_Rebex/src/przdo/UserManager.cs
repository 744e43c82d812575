/*
 * Manages stored users over the trdmj repository: adding, updating, removing, listing and checking
 * passwords. Add and Update each get a fresh validator from validatorFactory, run it with their
 * own rule set, and throw on failures before touching the repository. Passwords are stored as a
 * wkwxu holding hash, algorithm, salt and order. Authenticate checks a password with lfjbk.zzefb.
 * When passwordSettings.ofdhg is on, it rehashes and saves any credential whose algorithm or salt
 * length no longer matches the settings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using FluentValidation;
using FluentValidation.Results;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace przdo;

using dicts = System.Collections.Generic.IReadOnlyCollection<przdo.lfjbk>;

public class UserManager
{
    private readonly trdmj repository;
    private readonly Func<IValidator<lfjbk>> validatorFactory;
    private readonly czwlu passwordSettings;

    public UserManager(Func<IValidator<lfjbk>> validatorFactory, czwlu passwordSettings, trdmj repository)
    {
        this.passwordSettings = passwordSettings;
        this.validatorFactory = validatorFactory ?? throw new ArgumentNullException(af.av(7218));
        this.repository = repository ?? throw new ArgumentNullException(af.av(7204));
    }

    public lfjbk this[string username] => repository[username];

    public void Add(lfjbk user)
    {
        // The trimmed rbocd is the value that gets validated, checked for duplicates, stored and
        // logged.
        user.rbocd = user.rbocd.Trim();

        validatorFactory().Validate(
            user,
            s =>
                s.ThrowOnFailures()
                    .IncludeRuleSets(tnvcd.guvuh)
        );

        if (repository.yythk(user.rbocd))
        {
            throw CreateDuplicateUserException(ref user);
        }

        // A mqzjw from the repository becomes the same duplicate-user exception as the earlier
        // existence check, so callers handle a single type.
        try
        {
            repository.grgff(user);
            Serilog.Log.Information(af.av(7214), user.rbocd);
        }
        catch (mqzjw)
        {
            throw CreateDuplicateUserException(ref user);
        }
    }

    public dicts GetAll()
    {
        return repository.mzrzg();
    }

    public bool Exists(string username)
    {
        return repository.yythk(username);
    }

    public void SetPassword(lfjbk user, string password)
    {
        ApplyPassword(user, password, passwordSettings.ofjao, passwordSettings.ubmnm);
    }

    public bool TryGet(string username, [NotNullWhen(true)] out lfjbk user)
    {
        return repository.yxwgt(username, out user);
    }

    public bool Remove(string username)
    {
        return repository.uuyhn(username);
    }
    
    public void Update(lfjbk user)
    {
        // Failures throw before jnvnv, so a user that fails the hasna rule set never reaches the
        // repository.
        validatorFactory.Invoke().Validate(user,
            s =>
                s.ThrowOnFailures()
                    .IncludeRuleSets(tnvcd.hasna)
        );

        repository.jnvnv(user);
    }

    public bool Authenticate(lfjbk user, string password)
    {
        if (!lfjbk.zzefb(user, password))
        {
            return false;
        }

        //
        //    Let's take a moment to decide if we need to rehash the password.
        //
        if (passwordSettings.ofdhg) //! the feature is enabled and
        {
            // A user without a stored credential is never rehashed.
            var credential = user.sqfad;

            var hashingRequired =
                //
                credential != null
                &&
                //
                (credential.bimpb != passwordSettings.ofjao || //! the stored credential uses another algorithm
                 credential.fztbf.Length != passwordSettings.ubmnm); //! or another salt length.

            if (hashingRequired)
            {
                Serilog.Log.Debug(
                    af.av(7173),
                    user.rbocd,
                    passwordSettings.ofjao
                );

                // The plain password just verified is hashed again with the current settings and
                // saved through Update, which validates first.
                ApplyPassword(user, password, passwordSettings.ofjao, passwordSettings.ubmnm);
                Update(user);
            }
        }

        return true;
    }

    public static (byte[] Salt, byte[] KeyedHash) HashPassword(string password, HashingAlgorithmId algorithm, int saltLength,
                                                               SaltOrder order)
    {
        // The salt is returned along with the hash because ApplyPassword stores both in the
        // credential.
        var salt = nlgdm.gpdqm(saltLength);
        var keyedHash = ComputeHash(password, algorithm, salt, order);

        return (salt, keyedHash);
    }

    public static void ApplyPassword(lfjbk user, string password, HashingAlgorithmId algorithm, int saltLength)
    {
        ArgumentNullException.ThrowIfNull(password, af.av(7251));

        if (password == "")
        {
            throw new ArgumentException(af.av(7638), af.av(7251));
        }

        // New credentials always record SaltThenPassword, and the order is kept in the wkwxu
        // together with the salt.
        var order = SaltOrder.SaltThenPassword;
        var (salt, keyedHash) = HashPassword(password, algorithm, saltLength, order);

        user.sqfad = new wkwxu(keyedHash, algorithm, salt, order);
    }

    internal static byte[] ComputeHash(string password, HashingAlgorithmId algorithm, byte[] salt, SaltOrder order)
    {
        if (password == null)
        {
            throw new ArgumentNullException(af.av(7251));
        }

        if (algorithm == default)
        {
            throw new ArgumentException(af.av(7600), af.av(7595));
        }

        // The password is trimmed before UTF-8 encoding, so "secret " and "secret" give the same
        // hash.
        var utf8Pass = Encoding.UTF8.GetBytes(password.Trim());
        var hashAlgorithm = new kudfu(algorithm);
        var hasher = hashAlgorithm.eqnbb();

        // Salt and password go to the same hasher in the stored order. With salt S and password P,
        // SaltThenPassword hashes S followed by P, and PasswordThenSalt hashes P followed by S.
        switch (order)
        {
            case SaltOrder.PasswordThenSalt:
            {
                hasher.cltej(utf8Pass, 0, utf8Pass.Length);
                hasher.cltej(salt, 0, salt.Length);
                break;
            }
            case SaltOrder.SaltThenPassword:
            {
                hasher.cltej(salt, 0, salt.Length);
                hasher.cltej(utf8Pass, 0, utf8Pass.Length);
                break;
            }
        }

        return hasher.vgfke();
    }

    private static ValidationException CreateDuplicateUserException(ref lfjbk user)
    {
        // The failure carries the username as its attempted value. The message escapes the name
        // with EscapeMarkup so that brackets in it are not read as Spectre markup.
        return jsbob.fkvyd(new ValidationException(new[]
                           {
                               new ValidationFailure(af.av(7582), af.av(7559), user.rbocd)
                           }),
                           af.av(15254) + Spectre.Console.StringExtensions.EscapeMarkup(user.rbocd) + af.av(7547));
    }
}
