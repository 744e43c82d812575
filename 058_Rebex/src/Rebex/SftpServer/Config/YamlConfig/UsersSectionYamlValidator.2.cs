/*
 * Rejects YAML user settings whose password hash algorithm is not strong or whose salt size falls
 * outside 8–256. Omitted values pass unchecked.
 */
using FluentValidation;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Config.YamlConfig
{
	/// <summary>
	/// Validates <see cref="UsersSectionYaml"/>.
	/// </summary>
	public class UsersSectionYamlValidator : AbstractValidator<UsersSectionYaml>
	{
		public UsersSectionYamlValidator()
		{
			// Null passes. Any other value must be accepted by
			// Enums.TryStrongPasswordHashAlgorithm.
			RuleFor(ys => ys.PasswordHashAlgorithm)
				.Must(ptype => ptype == null || Enums.TryStrongPasswordHashAlgorithm(ptype.Value))
				.WithMessage("Weak password algorithms are not allowed.");

			// Inclusive range: 8 and 256 pass, 7 and 257 fail.
			RuleFor(ys => ys.PasswordSaltSize)
				.InclusiveBetween(8, 256)
				.Unless(ys => ys.PasswordSaltSize == null);
		}
	}
}
