/*
 * Validates the SSH shell section: the path settings may be omitted but not blank, and the
 * terminal shell type depends on a static flag.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Terminal;

namespace qdhhk
{
    public class SshShellSectionValidator : AbstractValidator<SshShellSectionYaml>
    {
        public SshShellSectionValidator()
        {
            RuleFor((SshShellSectionYaml x) => x.DefaultShellPath).NotEmpty()
                .Unless((SshShellSectionYaml x) => x.DefaultShellPath == null);
            RuleFor((SshShellSectionYaml x) => x.DefaultHomeDirectory).NotEmpty()
                .Unless((SshShellSectionYaml x) => x.DefaultHomeDirectory == null);
            // The predicate ignores the value and returns nuqdf.eiono, and it is checked only when
            // the type is Terminal.
            RuleFor((SshShellSectionYaml x) => x.DefaultShellType).Must(x => nuqdf.eiono)
                .When((SshShellSectionYaml x) => x.DefaultShellType.GetValueOrDefault() == ShellType.Terminal)
                .WithMessage(global::ag.aw(12211));
        }
    }
}
