using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using FluentValidation;
namespace ypucw;

/// <summary>
/// Handles inserting and validating users and their credentials.
/// </summary>
public class nzpdf
{
    private readonly zwvua database;
    private readonly Func<IValidator<gykaa>> validatorFactory;
    private readonly uuiyy settings;

    /// <summary>
    /// Constructor of the manager class.
    /// </summary>
    /// <param name="getUserValidator"> Gets the validator for users. </param>
    /// <param name="auth"> Authentication configuration. </param>
    /// <param name="client"> Represents the user database. </param>

    public nzpdf( Func<IValidator<gykaa>> getUserValidator,
        uuiyy auth, zwvua client )
    {
        settings = auth;
        validatorFactory = getUserValidator ?? throw new ArgumentNullException(nameof(getUserValidator));
        database = client ?? throw new ArgumentNullException(nameof(client));
    }

    /// <summary>
    /// Gets a user by <see cref="gykaa.fqiko"/>.
    /// </summary>
    public gykaa this[string username] => database[username];

    /// <summary>
    /// Adds a user to the database.
    /// </summary>
    /// <param name="user"> The user to add. </param>
    /// <exception cref="ValidationException"> The given user instance is invalid. </exception>
    public void qyudd( gykaa user )
    {
        // Only the rule set dzrnc.uwqhv applies on insert, and any failure throws before the
        // existence check and before anything is written.
        validatorFactory().Validate( user, options => options.ThrowOnFailures().IncludeRuleSets( dzrnc.uwqhv ) );
        // Checking first gives the usual error, and the catch below still reports a user stored
        // between this check and the insert as already existing.
        if (database.hnfnp(user.fqiko))
        {
            throw UserAlreadyExists();
        }
        try {
            database.anvpx(user);
            Serilog.Log.Information(@"Successfully added {@Username}", user.fqiko);
        }
        catch (ubfjq) {
            throw UserAlreadyExists();
        }

        // Both duplicate paths throw the same error; the name is escaped for Spectre.Console
        // markup so brackets in it do not break console output.
        ValidationException UserAlreadyExists()
        {
            return rqari.rwvzk(new ValidationException(new[] { new FluentValidation.Results.ValidationFailure(
                nameof( gykaa.fqiko ), @"User already exists.", user.fqiko ) }), @"User """
                + Spectre.Console.StringExtensions.EscapeMarkup(user.fqiko) + @""" already exists.");
        }
    }

    /// <summary>
    /// Gets all users.
    /// </summary>
    public IReadOnlyCollection<gykaa> pmfop() =>
        database.bvynx();

    /// <summary>
    /// Returns <c>true</c> if a user with the given name exists.
    /// </summary>
    public bool xrskm( string username ) =>
        database.hnfnp(username);

    /// <summary>
    /// Sets a new credential hash to the user,
    /// using the hashing algorithm and salt length
    /// defined in the authentication configuration.
    /// </summary>
    /// <param name="user"> The user. </param>
    /// <param name="password"> Plain-text password. </param>
    public void ermzx( gykaa user, string password ) =>
        nzpdf.aiphh( user, password, settings.yzdte, settings.eqzzj );

    /// <summary>
    /// Returns <c>true</c> if a user with the given username exists,
    /// outputting the user to the <paramref name="user"/> parameter.
    /// The function outputs <c>null</c> if the search returns <c>false</c>.
    /// </summary>
    public bool uqatx( string username, [NotNullWhen(true)] out gykaa? user ) =>
        database.qcdnr( username, out user );

    /// <summary>
    /// Deletes a user with the given user name
    /// from the database if it exists.
    /// </summary>
    /// <param name="username"> The username of the user to delete. </param>
    /// <returns> <c>true</c> if the user was deleted, <c>false</c> if they didn't exist. </returns>
    public bool qzhjx( string username ) =>
        database.pjmqi(username);

    /// <summary>
    /// Validates the user and saves it to the database.
    /// </summary>
    public void kqybg( gykaa user )
    {
        // Saving uses the rule set dzrnc.fwerq rather than the insert rules, so it does not
        // require the user to be absent.
        validatorFactory().Validate( user, options => options.ThrowOnFailures().IncludeRuleSets( dzrnc.fwerq ) );
        database.qksmx(user);
    }

    /// <summary>
    /// Returns <c>true</c> if the password is correct and updates credentials if required.
    /// </summary>
    public bool qsdlh( gykaa user, string password )
    {
        // The password is always checked against the stored hash first; a rehash never happens for
        // a wrong password.
        if (!gykaa.xabam(user, password))
            return false;
        if (settings.rhbvi)
        {
            // Rehashing requires the plain password, so old credentials are upgraded only here at
            // login, when the stored algorithm or salt length differs from the settings; users
            // without credentials are left as they are.
            if (user.jibzt is { } credentials &&
                (credentials.wvscg != settings.yzdte || credentials.yhpnt.Length != settings.eqzzj))
            {
                Serilog.Log.Debug(@"Updating credentials for user ""{Username}"" to {HashingMethod}", user.fqiko, settings.yzdte);
                nzpdf.aiphh( user, password, settings.yzdte, settings.eqzzj );
                // The new hash lives only on the object until it is saved, and that save may throw
                // a ValidationException after the password has already been accepted.
                kqybg( user );
            }
        }
        return true;
    }

    /// <summary>
    /// Creates a salt and its hash.
    /// </summary>
    /// <returns>
    /// The salt and the hash thereafter.
    /// </returns>
    public static (byte[] Salt, byte[] Hash) ftyqe( string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm,
        int saltLength, Rebex.SftpServer.Config.SaltOrder order )
    {
        // A new salt is generated on every call, so hashing the same password twice yields
        // different hashes.
        var salt = sibut.imvok( saltLength );
        return (salt, opatp( password, algorithm, salt, order ));
    }

    /// <summary>
    /// Creates new <see cref="gykaa.jibzt"/> credentials and assigns them
    /// to the user. The credentials are hashed using <see cref="ftyqe"/>,
    /// using <see cref="sibut.imvok"/> to generate a new salt.
    /// </summary>
    public static void aiphh( gykaa user, string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm, int saltLength )
    {
        // New credentials always use password-then-salt order; opatp still accepts the other order
        // so older hashes can be checked.
        var order = Rebex.SftpServer.Config.SaltOrder.PasswordThenSalt;
        var (salt, hash) = ftyqe(password, algorithm, saltLength, order);
        user.jibzt = new klexm(hash, algorithm, salt, order);
    }

    internal static byte[] opatp( string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm,
        byte[]? salt, Rebex.SftpServer.Config.SaltOrder order )
    {
        if (password is null) throw new ArgumentNullException(nameof(password));
        // The default enum value is refused so that no hash is ever made without a named
        // algorithm.
        if (algorithm == default) throw new ArgumentException(@"Default non-specific hashing algorithm is not permitted. Use at least SHA1.", nameof(algorithm));
        // The password is trimmed before encoding, so "pw" and " pw " give the same hash, and the
        // same trimming must apply when checking.
        var b = System.Text.Encoding.UTF8.GetBytes(password.Trim());
        var c = new mlhtj( algorithm ).tvjtn();
        switch (order)
        {
            case Rebex.SftpServer.Config.SaltOrder.PasswordThenSalt:
                c.ikkad(b, 0, b.Length);
                c.ikkad(salt!, 0, salt!.Length);
                break;
            case Rebex.SftpServer.Config.SaltOrder.SaltThenPassword:
                c.ikkad(salt!, 0, salt!.Length);
                c.ikkad(b, 0, b.Length);
                break;
            // An unknown order hashes neither the password nor the salt, so every password gives
            // the same result.
            default:
                break;
        }
        return c.lulmc();
    }
}
