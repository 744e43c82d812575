using System;
using Rebex.SftpServer.Users;
using FluentValidation;
using FluentValidation.Results;
using System.Collections.Generic;
using FluentValidation.Internal;
using System.Linq;
namespace mhtpo
{
    public static class UserAccountValidation
    {
        /// <summary>
        /// Validates accounts and disables authentication methods whose required credentials are missing.
        /// </summary>
        /// <param name="store">Account store to validate.</param>
        public static void SanitizeAccounts(utroa store)
        {
            // Each account is checked alone. Only accounts that had a method switched off are
            // written back to the store.
            foreach (UserAccount user in store.rtgwy())
            {
                bool changed = false;
                // A method is turned off rather than the account rejected, so an account with
                // missing credentials still loads but cannot sign in by that method.
                if (user.PasswordAuthentication != AuthenticationMode.Disabled)
                {
                    switch (user.PasswordMode)
                    {
                        case PasswordAuthMode.Local:
                            if (user.HashedPassword == null)
                            {
                                // password authentication is enabled, but no password is stored
                                user.PasswordAuthentication = AuthenticationMode.Disabled;
                                changed = true;
                            }
                            break;
                        case PasswordAuthMode.WindowsInteractive:
                        case PasswordAuthMode.WindowsNetwork:
                            if (user.AdUserName == null)
                            {
                                // user would expect to be able to login via AD, but AD username was not specified
                                user.PasswordAuthentication = AuthenticationMode.Disabled;
                                changed = true;
                            }
                            break;
                        // A password mode outside the known values stops the whole pass instead of
                        // being left unchecked.
                        default:
                            throw new NotSupportedException();
                    }
                }
                if (user.PublicKeyAuthentication != AuthenticationMode.Disabled)
                {
                    if (user.PublicKeys.Length == 0)
                    {
                        // user would expect to be able to login via public key, but no keys were specified
                        user.PublicKeyAuthentication = AuthenticationMode.Disabled;
                        changed = true;
                    }
                }

                if (changed)
                {
                    store.wnwpk(user);
                }

            }
        }

        /// <summary>
        /// Performs validation on a list of users and returns a collection of tuples containing the username and validation errors.
        /// </summary>
        /// <param name="users">The list of users to validate.</param>
        /// <param name="validator">The validator used to perform the validation.</param>
        /// <returns>A collection of tuples containing the username and validation errors.</returns>
        public static System.ValueTuple<string, IList<ValidationFailure>>[] ValidateAccounts(IEnumerable<UserAccount> users, IValidator<UserAccount> validator)
        {
            // Only failing accounts are returned, each paired with its username. An empty array
            // means every account passed the rule set.
            var invalid = users.Select(u => (u.UserName, validator.Validate(u, options: opt => opt.IncludeRuleSets(stmjz.fogng))))
                .Where(r => r.Item2.IsValid == false)
                .Select(r => (r.Item1, (IList<ValidationFailure>)r.Item2.Errors))
                .ToArray();
            return invalid;
        }

        /// <summary>
        /// Prints the validation failures for a collection of user validation results.
        /// </summary>
        /// <param name="validationResults">The validation results to be printed.</param>
        public static void PrintValidationFailures(System.ValueTuple<string, IList<ValidationFailure>>[] validationResults)
        {
            for (int j = 0; j < validationResults.Length; j++)
            {
                var result = validationResults[j];
                // The username heading is printed once per failure, so an account with three
                // failures shows its name three times.
                foreach (var failure in result.Item2)
                {
                    vntrf.ogrza(ConsoleColor.White, v.am(18842) + result.Item1 + v.am(23373));

                    vntrf.kmenh(ConsoleColor.Red, failure.ToString());
                }
            }
        }
    }
}
