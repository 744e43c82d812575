/*
 * A non-empty username pattern must compile as a regex, and a given password salt size must lie
 * between 8 and 256 inclusive; an empty or absent value skips its rule.
 */
using System.Text.RegularExpressions;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.Validation {
	public class UsersSectionModelValidator : AbstractValidator<UsersSectionModel> {
		public UsersSectionModelValidator() {
			this.RuleFor(x => x.UsernameRegex)
				.Must(_ => {
					try {
						new Regex(_);
						return true;
					}
					catch {
						return false;
					}
				})
				.Unless(_ => string.IsNullOrEmpty(_.UsernameRegex))
				.WithMessage("Username regular expression is not valid.");
			this.RuleFor(_ => _.PasswordSaltSize)
				.InclusiveBetween(8, 256)
				.Unless(_ => !_.PasswordSaltSize.HasValue);
		}
	}
}
