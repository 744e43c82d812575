/*
 * Validates one user's settings with FluentValidation rules split into rule sets. Rules outside a
 * RuleSet form the "default" set; the username pattern check and the Windows-authentication limits
 * sit in the "name" and "winauth" sets, which run only when a caller asks for them, for example
 * through the arrays declared here. The constructor arguments decide which of these rules exist.
 * The default rules check the password mode, Windows account and impersonation settings against
 * each other.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FluentValidation;
using FluentValidation.Validators;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;

namespace Rebex.SftpServer.Core.Validation
{
    public class ServerConfigurationValidator : AbstractValidator<UserSettings>
    {
        /// <summary>
        /// Holds all three rule sets; DefaultRuleSet below runs only the ungrouped rules.
        /// </summary>
        public static readonly string[] RequiresWindowsPaswordDefaultRuleSet = { "default", "name", "winauth" };
        public static readonly string[] DefaultRuleSet = { "default" };
        public const string NameRuleSet = "name";
        public const string DefaultRuleSetName = "default";
        public const string WindowsAuthRuleSetName = "winauth";

        public ServerConfigurationValidator(Regex regex, bool windowsAuthSupported)
        {
            RuleSet(NameRuleSet, () =>
            {
                // A null pattern leaves the "name" set empty, so any username passes it.
                if (regex != null)
                    RuleFor(u => u.Username).Matches(regex).WithMessage("Username does not match the configured pattern. Check your server settings.");
            });
            RuleSet(WindowsAuthRuleSetName, () =>
            {
                // When Windows authentication is supported this set stays empty; otherwise a
                // Windows account, Windows password mode or impersonation each fail.
                if (windowsAuthSupported == false)
                {
                    RuleFor(u => u.WindowsAccount).Null().WithMessage(RuleMessage.NotSupported("Windows account"));
                    RuleFor(u => u.PasswordAuth).Equal(PasswordAuthMode.Local).WithMessage(RuleMessage.NotSupported("Windows authentication"));
                    RuleFor(u => u.Impersonate).Equal(false).WithMessage(RuleMessage.NotSupported("Impersonation"));
                }
            });
            RuleFor(u => u.Username).NotEmpty();
            // Compares each mapping against every other mapping, ignoring case, so /Data and /data
            // both fail and each is reported once.
            RuleForEach(u => u.PathMappings).Must((u, pathMapping) =>
            {
                // Verify, that there are no duplicate virtual paths
                return !u.PathMappings.Any(x => x != pathMapping && string.Equals(x.VirtualPath, pathMapping.VirtualPath, StringComparison.InvariantCultureIgnoreCase));
            }).WithMessage("Virtual path has already been defined");
            RuleForEach(u => u.PathMappings).SetValidator(new PathMappingValidator());
            // The rule hangs on PasswordAuthenticationMode but tests Password: when password login
            // is not Forbidden and PasswordAuth is Local, a null password fails.
            RuleFor(u => u.PasswordAuthenticationMode).Must((u, pm) => u.Password is not null)
                                                      .When(u => u.PasswordAuthenticationMode != AuthenticationMode.Forbidden && u.PasswordAuth == PasswordAuthMode.Local)
                                                      .WithMessage("Cannot set PasswordAuth without password");
            
            RuleFor(u => u.WindowsAccount).NotEmpty().When(u => u.PasswordAuthenticationMode != AuthenticationMode.Forbidden && PasswordAuthModeExtensions.IsWindows(u.PasswordAuth)).WithMessage("Windows account must be set when password authentication mode is set to Windows");
            // Together with the rule below, Impersonate true needs a Windows PasswordAuth and a
            // Required password mode; Impersonate false passes both.
            RuleFor(u => u.Impersonate).Must((u, i) => !i || PasswordAuthModeExtensions.IsWindows(u.PasswordAuth)).WithMessage("Cannot set impersonation when password authentication mode is not Windows");
            
            // When Impersonate is true, any mode other than Required fails.
            RuleFor(u => u.PasswordAuthenticationMode)
                .Must((u, mode) =>
                    {
                        // If password authentication isn't Required, impersonation must also be forbidden
                        if (u.Impersonate)
                            return mode == AuthenticationMode.Required;
                        return true;
                    })
                .WithMessage("Password authentication must be required when impersonation is enabled.");
        }
    }
}
