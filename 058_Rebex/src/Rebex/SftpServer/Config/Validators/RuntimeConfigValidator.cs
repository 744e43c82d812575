/*
 * Builds the FluentValidation rules for a runtime config Root. Rules written outside RuleSet
 * blocks fall into the default rule set, while the "name" and "winauth" sets run only when a
 * caller asks for them, for example by passing AllRuleSets instead of DefaultRuleSet. Whether the
 * optional sets add any rules at all is fixed when the validator is constructed.
 */
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using System.Text.RegularExpressions;

namespace Rebex.SftpServer.Config.Validators;

public class RuntimeConfigValidator : AbstractValidator<Root>
{
	public const string NameRuleSetName = "name";
	public const string DefaultRuleSetName = "default";
	public const string WinAuthRuleSetName = "winauth";

	public static readonly string[] AllRuleSets = ["default", "name", "winauth"];
	public static readonly string[] DefaultRuleSet = ["default"];

	/// <summary>
	/// With a null usernameCheck the "name" set is empty. With allowSpecialValuesForName true the
	/// "winauth" set is empty.
	/// </summary>
	public RuntimeConfigValidator(Regex usernameCheck, bool allowSpecialValuesForName)
	{
		RuleSet("name", () =>
		{
			if (usernameCheck != null)
			{
				RuleFor(x => x.Name).Matches(usernameCheck).WithMessage("Name contains invalid characters");
			}
		});

		RuleSet("winauth", () =>
		{
			if (!allowSpecialValuesForName)
			{
				RuleFor(x => x.SshPass).Null().WithMessage(ValidationMessages.Format("Not supported in Windows-auth"));
				RuleFor(x => x.PasswordAuthMode).Equal(PasswordAuthMode.Local).WithMessage(ValidationMessages.Format("Not supported in Windows-auth"));
				RuleFor(x => x.InsecureAllowPasswordAuth).Equal(false).WithMessage(ValidationMessages.Format("Not supported in Windows-auth"));
			}
		});

		RuleFor(x => x.Name).NotEmpty();

		// ReferenceEquals skips the mapping itself, so only other entries count. The match ignores
		// case, so "/Data" and "/data" collide, and both entries are reported.
		RuleForEach(x => x.PathMappings).Must((root, m) => !root.PathMappings.Any(mm => ReferenceEquals(mm, m) == false && string.Equals(mm.VirtualPath, m.VirtualPath, StringComparison.InvariantCultureIgnoreCase))).WithMessage("Duplicated virtual path not allowed");
		RuleForEach(x => x.PathMappings).SetValidator(new PathMappingValidator());

		// The rule runs only when authentication is not Disabled and PasswordAuthMode is Local. It
		// then fails if PrivateKeyFile is null.
		RuleFor(x => x.Authentication).Must((root, _) => root.PrivateKeyFile != null).WithMessage("PublicKey authentication enabled but no authorized keys provided.").When(x => x.Authentication != AuthenticationMode.Disabled && x.PasswordAuthMode == PasswordAuthMode.Local);
		RuleFor(x => x.SshPass).NotEmpty().WithMessage("No usable authentication methods provided").When(x => x.Authentication != AuthenticationMode.Disabled && PasswordAuthModeExtensions.IsEnabled(x.PasswordAuthMode));
		// Passes whenever the flag is false. A true flag needs a password mode that IsEnabled
		// accepts.
		RuleFor(x => x.InsecureAllowPasswordAuth).Must((root, cmd) => !cmd || PasswordAuthModeExtensions.IsEnabled(root.PasswordAuthMode)).WithMessage("InsecureAllowPasswordAuth requires PasswordAuthMode = local");
		// If InsecureAllowPasswordAuth is true, Authentication must be exactly Required.
		RuleFor(x => x.Authentication).Must((root, cmd) => !root.InsecureAllowPasswordAuth || cmd == AuthenticationMode.Required).WithMessage("PublicKey=true requires Authentication=required");
	}
}
