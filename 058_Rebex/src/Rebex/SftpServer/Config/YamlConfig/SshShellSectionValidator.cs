/*
 * Validates the SSH shell section of the YAML config with FluentValidation rules.
 */
using FluentValidation;
using Rebex.SftpServer.Terminal;

#pragma warning disable CA1050
namespace Rebex.SftpServer.Config.YamlConfig
{
	public class SshShellSectionValidator
		: AbstractValidator<SshShellSectionYaml>
	{
		public SshShellSectionValidator()
		{
			// A null path is accepted as unset; only a value that is present but empty fails.
			RuleFor(x => x.DefaultShellPath)
				.NotEmpty()
				.Unless(p => p.DefaultShellPath is null);

			RuleFor(x => x.DefaultHomeDirectory)
				.NotEmpty()
				.Unless(p => p.DefaultHomeDirectory is null);

			// Choosing the terminal shell type fails on platforms without pseudo-console support;
			// other shell types skip this check.
			RuleFor(x => x.DefaultShellType)
				.Must(_ => TerminalSupport.IsPseudoConsoleSupported)
				.When(p => p.DefaultShellType == ShellType.Terminal)
				.WithMessage("Pseudoconsole-based terminal is not supported on this platform. Supported platforms are: Windows 10 October 2018 Update (version 1809) and newer, Windows Server 2019 and newer.");
		}
	}
}
#pragma warning restore CA1050
