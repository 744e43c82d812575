/*
 * Checks the SSH shell and users sections of the YAML config with FluentValidation. Empty paths
 * are rejected, but absent ones pass. The terminal shell type is accepted only where terminal
 * support is available. A password hash algorithm and a salt size are checked only when they are
 * given.
 */
using System.Linq;
using System;
using FluentValidation;
using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.Config.YamlConfig;

public class SshShellSectionYamlValidator : AbstractValidator<SshShellSectionYaml>
{
	public SshShellSectionYamlValidator()
	{
		RuleFor(x => x.DefaultShellPath).NotEmpty().Unless(x => x.DefaultShellPath is null);
		RuleFor(x => x.DefaultHomeDirectory).NotEmpty().Unless(x => x.DefaultHomeDirectory is null);

		RuleFor(x => x.DefaultShellType)
			.Must(_ => TerminalSupport.IsAvailable)
			.When(x => x.DefaultShellType.GetValueOrDefault() == ShellType.Terminal)
			.WithMessage("Valid options for 'DefaultShellType' are: " +
			             string.Join(", ", Enum.GetValues<ShellType>().Select(x => $"{x} ({(int)x})")));
	}
}

public class UsersSectionYamlValidator : AbstractValidator<UsersSectionYaml>
{
	public UsersSectionYamlValidator()
	{
		RuleFor(x => x.PasswordHashAlgorithm)
			.Must(x => !x.HasValue || x.Value.IsValid())
			.WithMessage("Valid values are: " + string.Join(", ", HashingAlgorithmIdExtensions.WithAliases.Keys));

		// A salt size that is set must lie between 8 and 256 inclusive, so 8 passes and 7 or 257
		// fail.
		RuleFor(x => x.PasswordSaltSize)
			.InclusiveBetween(8, 256)
			.Unless(x => !x.PasswordSaltSize.HasValue);
	}
}
