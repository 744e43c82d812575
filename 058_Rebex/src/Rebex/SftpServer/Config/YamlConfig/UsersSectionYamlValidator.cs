/*
 * Checks the users section: the password hashing algorithm must be one of the allowed ones, and
 * the salt size must be in range. Any value left unset is skipped.
 */
using FluentValidation;
using FluentValidation.Results;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Config.YamlConfig {
	/// <summary>
	/// Validator for the <see cref="UsersSectionYaml"/> configuration class.
	/// </summary>
	public class UsersSectionYamlValidator : AbstractValidator<UsersSectionYaml> {
		public UsersSectionYamlValidator() {
			RuleFor(s => s.PasswordHashAlgorithm)
			   .Must(p => !p.HasValue || Expansion.IsAllowedPasswordHashingAlgorithm(p.Value))
			   .WithMessage($"Invalid value for password hashing algorithm must be set to one of the following: {Values.AllowedPasswordHashingAlgorithmsSerialized}.");

			// 8 and 256 pass while 7 fails; a null value skips this rule.
			RuleFor(s => s.PasswordSaltSize)
			   .InclusiveBetween(8, 256)
			   .Unless(s => s.PasswordSaltSize == null);
		}
	}

}
