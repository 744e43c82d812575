/*
 * Requires any account lockout policy in the security section to pass
 * AccountLockoutPolicyValidator; a missing policy is allowed.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor;

public class SecuritySectionYamlValidator : AbstractValidator<SecuritySectionYaml>
{
    public SecuritySectionYamlValidator()
    {
        RuleFor(x => x.AccountLockoutPolicy).SetValidator(new AccountLockoutPolicyValidator()).Unless(x => x.AccountLockoutPolicy == null);
    }
}
