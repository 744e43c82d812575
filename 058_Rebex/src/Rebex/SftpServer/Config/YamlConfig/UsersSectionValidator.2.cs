/*
 * Checks the YAML users section with FluentValidation, letting unset optional values pass.
 */
using FluentValidation;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// Validates user credential section.
/// </summary>
public class UsersSectionValidator : AbstractValidator<UsersSectionYaml>
{
    public UsersSectionValidator()
    {
        // A null algorithm passes; a set one must be reported supported by
        // HashingAlgorithmProvider, and the error lists the supported names.
        RuleFor(u => u.PasswordHashAlgorithm)
            .Must(a => !a.HasValue || HashingAlgorithmProvider.IsSupported(a.Value))
            .WithMessage(
                $"is not a supported hashing algorithm, use one of {DeclaredConverterExtensions.GetSupportedHashingAlgorithmsString()}");

        // Salt size must lie in 8 to 256 inclusive, so 4 fails and 256 passes; null skips the
        // check.
        RuleFor(u => u.PasswordSaltSize)
            .InclusiveBetween(8, 256)
            .Unless(u => u.PasswordSaltSize == null);
    }
}
