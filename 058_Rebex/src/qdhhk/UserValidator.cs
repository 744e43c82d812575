/*
 * Validates a user configuration with FluentValidation. The constructor's arguments decide which
 * rules are registered. "name" and "winauth" hold optional rule sets that a caller must request by
 * name. Rules outside any RuleSet go into FluentValidation's "default" set.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Users;

namespace qdhhk;

public class UserValidator : FluentValidation.AbstractValidator<iukro>
{
	public const string NameRuleSet = "name";
	public const string DefaultRuleSet = "default";
	public const string WindowsAuthRuleSet = "winauth";

	/// <summary>
	/// Rule-set name lists for callers to pass when choosing what to validate; AllRuleSets covers
	/// every set this validator defines.
	/// </summary>
	public static readonly string[] AllRuleSets = new string[] { "default", "name", "winauth" };
	public static readonly string[] DefaultRuleSets = new string[] { "default" };

	public UserValidator(Regex userNamePattern, bool windowsAuthAvailable)
	{
		RuleSet(
			"name",
			() =>
			{
				// Without a pattern the "name" set stays empty, so requesting it checks nothing.
				if (userNamePattern != null)
				{
					FluentValidation.DefaultValidatorOptions.WithMessage(
						FluentValidation.DefaultValidatorExtensions.Matches(
							RuleFor(user => user.mmxvu),
							userNamePattern
						),
						"User name does not match the required pattern."
					);
				}
			}
		);
		RuleSet(
			"winauth",
			() =>
			{
				// When Windows authentication is unavailable, these rules require ilcbq to be
				// null, ptfyg to be Local and vxoya to be false.
				if (!windowsAuthAvailable)
				{
					FluentValidation.DefaultValidatorOptions.WithMessage(
						FluentValidation.DefaultValidatorExtensions.Null(
							RuleFor(user => user.ilcbq)
						),
						uhcjd.eqyvr("Certificate authentication")
					);
					FluentValidation.DefaultValidatorOptions.WithMessage(
						FluentValidation.DefaultValidatorExtensions.Equal(
							RuleFor(user => user.ptfyg),
							PasswordAuthMode.Local
						),
						uhcjd.eqyvr("Password authentication mode")
					);
					FluentValidation.DefaultValidatorOptions.WithMessage(
						FluentValidation.DefaultValidatorExtensions.Equal(
							RuleFor(user => user.vxoya),
							false
						),
						uhcjd.eqyvr("Combined authentication")
					);
				}
			}
		);
		FluentValidation.DefaultValidatorExtensions.NotEmpty(
			RuleFor(user => user.mmxvu)
		);
		// Each mapping is checked against every other mapping by reference, with a
		// case-insensitive comparison of VirtualPath. "/Data" and "/data" both fail, so each
		// duplicate reports its own error.
		FluentValidation.DefaultValidatorOptions.WithMessage(
			FluentValidation.DefaultValidatorExtensions.Must(
				RuleForEach(user => user.gffnl),
				(user, mapping) => !user.gffnl.Any(other => !ReferenceEquals(other, mapping) && string.Equals(other.VirtualPath, mapping.VirtualPath, StringComparison.InvariantCultureIgnoreCase))
			),
			"Two paths in the same configuration cannot map to the same virtual path."
		);
		// Each mapping is also validated on its own by ogyxc.
		RuleForEach(user => user.gffnl).SetValidator(new ogyxc());
		// When dfptu is not Disabled and ptfyg is Local, aoyjq must not be null.
		FluentValidation.DefaultValidatorOptions.WithMessage(
			FluentValidation.DefaultValidatorOptions.When(
				FluentValidation.DefaultValidatorExtensions.Must(
					RuleFor(user => user.dfptu),
					(user, mode) => user.aoyjq != null
				),
				user => user.dfptu != AuthenticationMode.Disabled && user.ptfyg == PasswordAuthMode.Local
			),
			"No public key paths are set up, but authentication method requires a public key."
		);
		// ilcbq must be non-empty when dfptu is not Disabled and dfsbi.bdcnn accepts ptfyg.
		FluentValidation.DefaultValidatorOptions.WithMessage(
			FluentValidation.DefaultValidatorOptions.When(
				FluentValidation.DefaultValidatorExtensions.NotEmpty(
					RuleFor(user => user.ilcbq)
				),
				user => user.dfptu != AuthenticationMode.Disabled && dfsbi.bdcnn(user.ptfyg)
			),
			"Certificate thumbprint must be defined for certificate authentication."
		);
		// When vxoya is true, dfsbi.bdcnn must accept ptfyg.
		FluentValidation.DefaultValidatorOptions.WithMessage(
			FluentValidation.DefaultValidatorExtensions.Must(
				RuleFor(user => user.vxoya),
				(user, enabled) => !enabled || dfsbi.bdcnn(user.ptfyg)
			),
			"Authentication method must use Required mode for password authentication."
		);
		// When vxoya is true, dfptu must be Required.
		FluentValidation.DefaultValidatorOptions.WithMessage(
			FluentValidation.DefaultValidatorExtensions.Must(
				RuleFor(user => user.dfptu),
				(user, mode) => !user.vxoya || mode == AuthenticationMode.Required
			),
			"Authentication method must use Optional or Required mode for passwordless authentication."
		);
	}
}
