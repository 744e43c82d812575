/*
 * Validates the YAML users section: a hash algorithm, when given, must pass dmxgl.gvouj, and a
 * salt size, when given, must lie between 8 and 256 inclusive.
 */
using FluentValidation;
using Rebex.Security.Cryptography;

namespace htvby;

public class UsersSectionValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.UsersSectionYaml>
{
    public UsersSectionValidator()
    {
        RuleFor(section => section.PasswordHashAlgorithm).Must(algorithm => !algorithm.HasValue || dmxgl.gvouj(algorithm.Value)).WithMessage(ai.ay(43));
        RuleFor(section => section.PasswordSaltSize).InclusiveBetween(8, 256).Unless(section => !section.PasswordSaltSize.HasValue);
    }
}
