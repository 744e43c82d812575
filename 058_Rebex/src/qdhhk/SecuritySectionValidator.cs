/*
 * Validates the security section by running oeoce on AccountLockoutPolicy, skipped when that
 * policy is null.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace qdhhk;

public class SecuritySectionValidator : AbstractValidator<SecuritySectionYaml>
{
	public SecuritySectionValidator()
	{
		RuleFor(c => c.AccountLockoutPolicy)
			.SetValidator(new oeoce())
			.Unless(c => c.AccountLockoutPolicy == null);
	}
}
