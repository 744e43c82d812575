/*
 * Maintenance helpers for the user store. FixPwdAuth switches off any authentication method a
 * stored user cannot actually use and writes back only the users it changed. ValidateAll runs the
 * Import rule set over users and collects the failures per username, which PrintFailures then
 * writes to the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;
using LiteDB;
using Serilog;
using zalbenor;

namespace Rebex.SftpServer.Users
{
	public class AuthenticationFailedException : ApplicationException
	{
		public AuthenticationFailedException()
		{
		}
	}

    public static class UserUtil
	{
		public static void FixPwdAuth(IUserStore store)
		{
			foreach (var user in store.List())
			{
				bool changed = false;
				// Local password auth needs a stored hash, and the Windows modes need an account
				// name. Any other mode throws and stops the pass, and users already updated stay
				// saved.
				if (user.PasswordAuth != AuthenticationMode.Disabled)
				{
					switch (user.PasswordAuthMode)
					{
						case PasswordAuthMode.Local:
							if (!user.HasPasswordSet)
							{
								user.PasswordAuth = AuthenticationMode.Disabled;
								changed = true;
							}
							break;
						case PasswordAuthMode.WindowsInteractive:
						case PasswordAuthMode.WindowsNetwork:
							if (user.WindowsAccount == null)
							{
								user.PasswordAuth = AuthenticationMode.Disabled;
								changed = true;
							}
							break;
						default:
							throw new NotSupportedException();
					}
				}

				

				if (user.PublicKeyAuth != AuthenticationMode.Disabled)
				{
					// Public key auth is switched off when the user has no keys.
					if (user.Keys.Length == 0)
					{
						user.PublicKeyAuth = AuthenticationMode.Disabled;
						changed = true;
					}
				}

				if (changed)
				{					
						store.Update(user);					
				}
			}
		}

		public static (string username, IList<ValidationFailure> failures)[] ValidateAll(IEnumerable<User> users, IValidator<User> validator)
		{
			// Each validation result is paired with its username and valid users are dropped. For
			// example, three users with one invalid give a one-element array.
			return users
				.Select(x => (username: x.Username, result: validator.Validate(x, opt => opt
							.IncludeRuleSets(Ruleset.Import))))
				.Where(x => !(x.result.IsValid))
				.Select(x=>(x.username, (IList<ValidationFailure>)x.result.Errors))
				.ToArray();
		}

		public static void PrintFailures((string username, IList<ValidationFailure> failures)[] failures)
		{
			foreach (var failure in failures)
			{
				foreach (var failureFailure in failure.failures)
				{
					// The username header is repeated before every failure, so a user with two
					// failures gets it printed twice.
					Output.Screen.Info(Strings.ExUserAdmUsername + " " + failure.username + ":");
					Output.Screen.Error(failureFailure.ToString());
				}
			}
		}

		
	}
}
