/*
 * Builds FluentValidation rules for a Config: two named rule sets whose contents depend on the
 * constructor arguments, plus rules that always apply to the name, the mapped paths and the
 * authentication settings. Callers choose which groups run with the rule-set names and the two
 * arrays listing them. FluentValidation files rules declared outside any RuleSet under "default",
 * so RuleSetDefault's rules run together with those. Several rules cross-check
 * PasswordAuthEnabled, PasswordAuthMode and AuthenticationMode, so a config must satisfy all of
 * them together.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Config.Entities.Validation;

public class ConfigValidator : AbstractValidator<Config>
{
    public const string RuleSetName = "name";
    public const string RuleSetDefault = "default";
    public const string RuleSetWindowsAuth = "winauth";

    public static readonly string[] AllRuleSets = { RuleSetWindowsAuth, RuleSetName, RuleSetDefault };
    public static readonly string[] OnlyWindowsAuthNotDefault = { RuleSetWindowsAuth };
    
    /// <summary>
    /// A null regex leaves the name rule set empty, and a false flag leaves the default rule set
    /// empty.
    /// </summary>
    public ConfigValidator(Regex? validationRegex, bool isUnvalidatedDefaultNotAllowed)
    {
        RuleSet(RuleSetName, () =>
        {
            if (validationRegex is not null)
            {
                RuleFor(x => x.Name).Matches(validationRegex);
            }
        });

        RuleSet(RuleSetDefault, () =>
        {
            if (isUnvalidatedDefaultNotAllowed)
            {
                // With the flag set, a config must have no Profile, must use Local password mode
                // and must keep password authentication off.
                RuleFor(x => x.Profile).Null().WithMessage(ServiceError.ForbiddenByIni("Profile"));
                RuleFor(x => x.PasswordAuthMode).Equal(PasswordAuthMode.Local).WithMessage(
                    ServiceError.UnsupportedConfiguration(
                        $"a profile configuration must have `{nameof(SftpServer.Users.PasswordAuthMode)}` method " +
                        $"set to `{nameof(SftpServer.Users.PasswordAuthMode.Local)}`"));
                RuleFor(x => x.PasswordAuthEnabled).Equal(false).WithMessage(
                    ServiceError.UnsupportedConfiguration(
                        $"a profile configuration cannot have password authentication enabled"));
            }
        });

        RuleFor(x => x.Name).NotEmpty();
        
        // Each entry is compared with every other entry, skipping itself by reference; virtual
        // paths such as "/Data" and "/data" collide because the comparison ignores case.
        RuleForEach(x => x.MappedPaths).Must((rootCfg, pathMap) =>
                !rootCfg.MappedPaths.Any(p => !ReferenceEquals(p, pathMap) &&
                                              string.Equals(p.VirtualPath, pathMap.VirtualPath,
                                                  StringComparison.InvariantCultureIgnoreCase)))
            .WithMessage("virtual path mappings must be unambiguous");
        RuleForEach(x => x.MappedPaths).SetValidator(new MappedPathValidator());
         
        // A missing PasswordHash fails only when AuthenticationMode is non-default and the mode is
        // Local; all other configs skip this rule.
        RuleFor(x => x.AuthenticationMode).Must((rootCfg, _) => rootCfg.PasswordHash != null)
            .When(x => x.AuthenticationMode != default && x.PasswordAuthMode == PasswordAuthMode.Local)
            .WithMessage(
                "Authentication mode must be configured for a config file that uses per-method authentication mode reconfiguration");
            
        RuleFor(x => x.IdentityFilePath)
            .NotEmpty()
            .When(x => x.AuthenticationMode != default && x.PasswordAuthMode.RequiresIdentityFile())
            .WithMessage(
                $"IdentityFilePath is required because {nameof(SftpServer.Users.PasswordAuthMode)} is set to `{nameof(SftpServer.Users.PasswordAuthMode.Local)}`");

        // Password authentication may be enabled only with a PasswordAuthMode that requires an
        // identity file; a disabled setting always passes.
        RuleFor(x => x.PasswordAuthEnabled)
            .Must((rootCfg, passwordAuthEnabled) =>
                !passwordAuthEnabled || rootCfg.PasswordAuthMode.RequiresIdentityFile())
            .WithMessage(
                $"password authentication cannot be enabled with the configured {nameof(SftpServer.Users.PasswordAuthMode)}");

        // Together with the rule above, enabled password authentication needs both an
        // identity-file mode and AuthenticationMode.Required.
        RuleFor(x => x.AuthenticationMode)
            .Must((rootCfg, authMode) =>
                !rootCfg.PasswordAuthEnabled || authMode == SftpServer.Users.AuthenticationMode.Required)
            .WithMessage(
                $"password authentication is enabled, but {nameof(SftpServer.Users.AuthenticationMode)} is not set to {SftpServer.Users.AuthenticationMode.Required}");
    }
}
