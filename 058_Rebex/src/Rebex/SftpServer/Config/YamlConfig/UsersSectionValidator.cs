/*
 * Validates the users section of the YAML config when a password hash algorithm is given. A plain
 * hash must name a supported algorithm, and both hash and key-derivation settings must use a salt
 * size within fixed bounds.
 */
using FluentValidation;
using HashPasswordHashAlgorithmYaml = Rebex.SftpServer.Config.YamlConfig.HashingAlgorithmYaml;
using KeyDerivationPasswordHashAlgorithmYaml = Rebex.SftpServer.Config.YamlConfig.Argon2ConfigurationYaml;

namespace Rebex.SftpServer.Config.YamlConfig
{
	public class UsersSectionValidator
		: AbstractValidator<UsersSectionYaml>
	{
		private const int MinSaltSize = 8;
		private const int MaxSaltSize = 256;

		public UsersSectionValidator()
		{
			When(
				p => p.PasswordHashAlgorithm is not null,
				() =>
				{
					// Only the hashing variant has its algorithm checked; any other type passes
					// this rule.
					RuleFor(x => x.PasswordHashAlgorithm)
						.Must(
							p => p is not HashPasswordHashAlgorithmYaml hash ||
								DorviFenConfig.IsPasswordHashAlgorithmSupported(hash.Algorithm))
						.WithMessage("Password hash algorithm must be SHA256, SHA384 or SHA512");
				});

			When(
				p => p.PasswordHashAlgorithm is not null,
				() =>
				{
					// The bounds are inclusive, so 8 and 256 pass while 7 or 257 fail; an
					// unrecognized type maps to the minimum and always passes.
					RuleFor(x => x.PasswordHashAlgorithm)
						.Must(
							p => (p switch
							{
								HashPasswordHashAlgorithmYaml hash => hash.SaltLength,
								KeyDerivationPasswordHashAlgorithmYaml keyDerivation => keyDerivation.SaltSize,
								_ => MinSaltSize,
							}) is >= MinSaltSize and <= MaxSaltSize)
						.WithMessage($"Password salt size must be between {MinSaltSize} and {MaxSaltSize} bytes");
				});
		}
	}
}
