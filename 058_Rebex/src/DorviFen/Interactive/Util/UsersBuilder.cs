/*
 * Repairs and checks the user configuration. FixUsers turns off password or public-key
 * authentication for users whose settings cannot support it, and writes back only the users it
 * changed. ValidateUsers runs the Config rule set and keeps only the failures, which
 * PrintUserValidationFailures writes to the console as escaped yellow markup lines.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Spectre.Console;

namespace DorviFen.Interactive.Util;

public static class UsersBuilder
{
    public static void FixUsers(UsersConfig cfg)
    {
        foreach (var user in cfg.GetUsers())
        {
            // Tracks whether this user must be written back, so unchanged users never reach
            // UpdateUser.
            var hasChanged = false;

            // user authentication mode
            if (user.PasswordAuthenticationMode != AuthenticationMode.Disabled)
            {
                switch (user.PasswordAuth)
                {
                    case PasswordAuthMode.Local:
                        // Local password mode without a stored hash cannot succeed, so password
                        // authentication is switched off.
                        if (user.PasswordHash is null)
                        {
                            user.PasswordAuthenticationMode = AuthenticationMode.Disabled;
                            hasChanged = true;
                        }

                        break;
                    case PasswordAuthMode.Windows:
                    case PasswordAuthMode.ActiveDirectory:
                        if (user.WindowsAccount is null)
                        {
                            user.PasswordAuthenticationMode = AuthenticationMode.Disabled;
                            hasChanged = true;
                        }

                        break;
                    default:
                        // An unknown password backend aborts the whole pass, after earlier users
                        // may already have been updated.
                        throw new NotSupportedException();
                }
            }

            if (user.PublicKeyAuthenticationMode != AuthenticationMode.Disabled)
            {
                if (user.PublicKey.Length == 0)
                {
                    user.PublicKeyAuthenticationMode =
                        AuthenticationMode.Disabled;
                    hasChanged = true;
                }
            }

            // save it
            if (hasChanged) cfg.UpdateUser(user);
        }
    }

    public static (string, IList<ValidationFailure>)[] ValidateUsers(
        IEnumerable<RuntimeUser> users, IValidator<RuntimeUser> validator)
    {
        // validate
        return users.Select(x => (x.Username, Result: validator.Validate(x,
                options => options.IncludeRuleSets(RuleSets.Config))))
            .Where(x => x.Result.IsValid == false)
            .Select(x => (x.Username, (IList<ValidationFailure>)x.Result.Errors))
            .ToArray();
    }

    public static void PrintUserValidationFailures(
        (string, IList<ValidationFailure>)[] failures)
    {
        foreach (var x in failures)
        {
            foreach (var error in x.Item2)
            {
                // The username and error text are escaped so brackets in them are not parsed as
                // Spectre markup.
                ConsoleOutput.Default.MarkupLine(
                    $"[yellow]User {x.Item1.EscapeMarkup()} contains error: {error.ToString().EscapeMarkup()}[/]");
            }
        }
    }
}
