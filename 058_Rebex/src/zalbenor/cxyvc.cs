/*
 * Checks one SSH binding: a given port must be 1–65535, a given address non-empty, and at least
 * one subsystem must stay enabled.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor
{
    public class cxyvc : AbstractValidator<SshBindingSectionYaml>
    {
        public cxyvc()
        {
            this.Unless(
                b => !b.Port.HasValue,
                () => this.RuleFor(b => b.Port).InclusiveBetween(1, 65535));

            this.Unless(
                b => b.Address is null,
                () => this.RuleFor(b => b.Address).NotEmpty());

            // Applies only when Scp is explicitly false and SshTunnel is not true; then Sftp must
            // be true or unset.
            this.Unless(
                b => (b.Scp ?? true) || (b.SshTunnel ?? false),
                () => this.RuleFor(b => b.Sftp).Must(x => x ?? true).WithMessage("At least one SSH subsystem must be enabled."));
        }
    }
}
