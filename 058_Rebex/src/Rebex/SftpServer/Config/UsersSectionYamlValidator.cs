/*
 * FluentValidation rules for the optional password hash algorithm and salt size of the users YAML
 * section.
 */
using FluentValidation;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.Config;

public class UsersSectionYamlValidator : AbstractValidator<UsersSectionYaml>
{
	public UsersSectionYamlValidator()
	{
		// Null passes; otherwise hlrqo.ejzrd decides.
		RuleFor((UsersSectionYaml y) => y.PasswordHashAlgorithm).Must((HashingAlgorithmId? id) => !id.HasValue || hlrqo.ejzrd(id.Value)).WithMessage(ag.aw(12037));
		// Null skips the check; 8 and 256 both pass, while 7 fails.
		RuleFor((UsersSectionYaml y) => y.PasswordSaltSize).InclusiveBetween(8, 256).Unless((UsersSectionYaml y) => !y.PasswordSaltSize.HasValue);
	}
}
