/*
 * Validates the SSH shell section: the default shell path and home directory may be omitted but
 * not empty, and a Terminal default shell type passes only while mpdny.wuvsv is true.
 */
using FluentValidation;
using JetBrains.Annotations;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Terminal;

namespace uvvnq {
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class SshShellSectionYamlValidator : AbstractValidator<SshShellSectionYaml> {
		public SshShellSectionYamlValidator() {
			RuleFor(section => section.DefaultShellPath)
				.NotEmpty()
				.Unless(section => section.DefaultShellPath == null);

			RuleFor(section => section.DefaultHomeDirectory)
				.NotEmpty()
				.Unless(section => section.DefaultHomeDirectory == null);

			RuleFor(section => section.DefaultShellType)
				.Must(shellType => mpdny.wuvsv)
				.When(section => section.DefaultShellType == ShellType.Terminal)
				.WithMessage(af.av(21430));
		}
	}
}
