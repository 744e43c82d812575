/*
 * Validates an SSH binding section with FluentValidation; each rule checks an optional setting
 * only when it is present.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace przdo
{
    public class SshBindingSectionValidator : AbstractValidator<SshBindingSectionYaml>
    {
        public SshBindingSectionValidator()
        {
            RuleFor(x => x.Port)
                .InclusiveBetween(1, 65536)
                .Unless(x => !x.Port.HasValue);

            RuleFor(x => x.Address)
                .NotEmpty()
                .Unless(x => x.Address == null);

            // Scp=false with SshTunnel unset or false makes Sftp=false fail; a null Sftp counts as
            // true.
            RuleFor(x => x.Sftp)
                .Must(p => p ?? true)
                .Unless(x => (x.Scp ?? true) || (x.SshTunnel ?? false))
                .WithMessage("{PropertyName} must be true");
        }
    }
}
