/*
 * Checks user configuration and reports problems. CheckAndReduce switches off sign-in methods a
 * user cannot satisfy and writes each changed user back to the config. ValidateUsers runs a
 * validator with the Processed rule set and keeps only failing users. WriteLineValidationErrors
 * prints each failure to the console in red.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Spectre.Console;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public static class ValidationExtensions
{

    /// <summary>
    ///     Cross-checks the configuration to ensure that the user can log in with the selected methods.
    /// </summary>
    public static void CheckAndReduce(RuntimeConfig config)
    {
        foreach (var user in config.GetUsers())
        {
            // Tracks changes so that only users whose modes were turned off are written back
            // through ModifyUser.
            var modified = false;
            if (user.PasswordMode != AuthenticationMode.Disabled)
            {
                switch (user.PasswordAuth)
                {
                    // Local passwords need a stored hash; without one, password sign-in is turned
                    // off.
                    case PasswordAuthMode.Local:
                        if (user.Password is null)
                        {
                            user.PasswordMode = AuthenticationMode.Disabled;
                            modified = true;
                        }
                        break;
                    // Windows and agent logons need an account name to log on to.
                    case PasswordAuthMode.Windows:
                    case PasswordAuthMode.Agent:
                        if (user.UserName is null)
                        {
                            user.PasswordMode = AuthenticationMode.Disabled;
                            modified = true;
                        }
                        break;
                    // An unknown PasswordAuth value throws. Users already handled earlier in the
                    // loop keep their changes.
                    default:
                        throw new NotSupportedException();
                }
            }
            if (user.PublicKeyMode != AuthenticationMode.Disabled)
            {
                // A public key mode with no keys can never succeed, so it is disabled.
                if (user.PublicKeys.Length == 0)
                {
                    user.PublicKeyMode = AuthenticationMode.Disabled;
                    modified = true;
                }
            }
            if (modified)
            {
                config.ModifyUser(user);
            }
        }
    }

    /// <summary>
    /// Returns one entry per user whose validation fails, in input order, with all of that user's
    /// errors. For example, three users where one breaks two rules give a single entry holding two
    /// failures.
    /// </summary>
    public static (string username, IList<ValidationFailure> failures)[] ValidateUsers(IEnumerable<User> config, IValidator<User> processor)
    {
       return config
            .Select(u => (username: u.Name, results: processor.Validate(u, s => s.IncludeRuleSets(ValidationRuleSets.Processed))))
            .Where(d=>!d.results.IsValid)
            .Select(d =>( d.username, (IList<ValidationFailure>)d.results.Errors)).ToArray();
    }

    public static void WriteLineValidationErrors((string username, IList<ValidationFailure> failures)[] validationErrors)
    {
        foreach (var (username, errors) in validationErrors)
        {
            foreach (var error in errors)
            {
                // Both the user name and the message are escaped, so square brackets in them are
                // not read as console markup.
                AppConsole.Current.MarkupLine($"[red]{username.EscapeMarkup()}: {error.ToString().EscapeMarkup()}[/]");
            }
        }
    }

}
