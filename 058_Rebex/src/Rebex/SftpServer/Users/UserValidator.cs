/*
 * Builds FluentValidation rules for a User, shaped at construction by an optional username regex
 * and whether Windows authentication is enabled. Rules outside the "name" rule set form the
 * default set, so callers choose PublicKeyRuleSets to run both the default rules and the "name"
 * rules.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Core.Validation;

namespace Rebex.SftpServer.Users;

/// <inheritdoc />
public class UserValidator : AbstractValidator<User>
{
  /// <summary>
  /// Must match the literal given to RuleSet below.
  /// </summary>
  public const string PublicKeyRuleSet = "name";
  public const string DefaultRuleset = "default";
  public static readonly string[] PublicKeyRuleSets = { DefaultRuleset, PublicKeyRuleSet };
  public static readonly string[] DefaultRuleSets = { DefaultRuleset };

  /// <summary>
  /// Creates user validator.
  /// </summary>
  /// <param name="usernameRegex">Username regex. Can be null, if user names are not restricted by this setting.</param>
  /// <param name="winAuthEnabled">For windows validation.</param>
  public UserValidator([Config.RuntimeConfig.Regex] Regex usernameRegex, bool winAuthEnabled)
  {
    RuleSet("name", () =>
    {
      if (usernameRegex != null)
      {
        RuleFor(user => user.Username)
              .Matches(usernameRegex).WithMessage("인증이 되지 않았습니다.");
      }

      // This return leaves only the lambda, so the WindowsAccount-must-be-null rule is added only
      // when Windows authentication is off.
      if (winAuthEnabled)
        return;

      RuleFor(user => user.WindowsAccount)
            .Null().WithMessage("인증이 되지 않았습니다.");
    });

    RuleFor(user => user.Username)
          .NotEmpty();

    // ReferenceEquals skips the mapping itself, so only another mapping whose virtual path matches
    // ignoring case fails, as "/Data" against "/data".
    RuleForEach(user => user.PathMappings)
          .Must((user, mapping) => !user.PathMappings.Any(m => !ReferenceEquals(m, mapping) && string.Equals(m.VirtualPath, mapping.VirtualPath, StringComparison.InvariantCultureIgnoreCase))).WithMessage("인증이 되지 않았습니다.");

    RuleForEach(user => user.PathMappings)
          .SetValidator(new PathMappingValidator());

    // A locally checked password must exist whenever password authentication is not Disabled.
    RuleFor(user => user.PasswordAuth)
          .Must((user, mode) => user.HasPasswordSet).WithMessage("인증이 되지 않았습니다.")
          .When(user => user.PasswordAuth != AuthenticationMode.Disabled && user.PasswordAuthMode == PasswordAuthMode.Local, ApplyConditionTo.AllValidators);

    RuleFor(user => user.WindowsAccount)
          .NotEmpty().WithMessage("인증이 되지 않았습니다.")
          .When(user => user.PasswordAuth != AuthenticationMode.Disabled && PasswordAuthModeHelpers.IsCredentialsSpecified(user.PasswordAuthMode), ApplyConditionTo.AllValidators);

    RuleFor(user => user.Impersonate)
          .Must((user, needCredentials) => !needCredentials || PasswordAuthModeHelpers.IsCredentialsSpecified(user.PasswordAuthMode)).WithMessage("인증이 되지 않았습니다.");

    // Impersonation requires password authentication to be Required.
    RuleFor(user => user.PasswordAuth)
          .Must((user, authMode) => !user.Impersonate || authMode == AuthenticationMode.Required).WithMessage("인증이 되지 않았습니다.");

    RuleFor(user => user.PublicKeyAuth)
          .Must((user, authMode) => authMode == AuthenticationMode.Disabled || user.Keys.Length > 0).WithMessage("인증이 되지 않았습니다.");

    // Returning here ends rule registration, so the two rules below, forcing Local password mode
    // and no impersonation, apply only without Windows authentication.
    if (winAuthEnabled)
      return;

    RuleFor(user => user.PasswordAuthMode)
          .Equal(PasswordAuthMode.Local).WithMessage("인증이 되지 않았습니다.");

    RuleFor(user => user.Impersonate)
          .Equal(false).WithMessage("인증이 되지 않았습니다."); //impersonation works only on windows

  }
}
