/*
 * Validates a UsersSectionModel: a non-empty UsernameRegex must compile, and a set
 * PasswordSaltSize must lie between 8 and 256 inclusive.
 */
using System.Text.RegularExpressions;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace garrito
{
	public class UsersSectionValidator : AbstractValidator<UsersSectionModel>
	{
		public UsersSectionValidator()
		{
			RuleFor(p0 => p0.UsernameRegex).Must(p0 =>
				{
					try
					{
						// Constructing the Regex is the whole test; any exception marks the
						// pattern invalid.
						new Regex(p0);

						return true;
					}
					catch
					{
						return false;
					}
				})
				.Unless(p0 => string.IsNullOrEmpty(p0.UsernameRegex))
				.WithMessage("Username regular expression is not valid.");
			RuleFor(p0 => p0.PasswordSaltSize).InclusiveBetween(8, 256).Unless(p0 => p0.PasswordSaltSize == null);
		}
	}
}
