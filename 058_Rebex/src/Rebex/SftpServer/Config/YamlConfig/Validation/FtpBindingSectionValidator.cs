/*
 * Checks one FTP binding read from YAML against the certificate groups passed to the constructor.
 * It rejects blank addresses, ports outside 1 to 65535 and Plain mode. A named certificate group
 * must exist and, unless the mode is ExplicitPlain, must contain certificates, and any data port
 * range must parse.
 */
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.YamlConfig;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.TypeInspectors;

namespace Rebex.SftpServer.Config.YamlConfig.Validation;

/// <summary>
/// Validation rules for the configured FTP binding section.
/// </summary>
public class FtpBindingSectionValidator : AbstractValidator<FtpBindingSectionYaml>
{
    public FtpBindingSectionValidator(FtpCertificatesGroupYaml[] certificatesGroups)
    {
        RuleFor(x => x.Address)
            .NotEmpty()
            .Unless(x => x.Address == null);

        RuleFor(x => x.Port).InclusiveBetween(1, ushort.MaxValue);

        RuleFor(x => x.Mode)
            .Must(x => x != FtpMode.Plain)
            .WithMessage($"Plain FTP mode is inherently insecure.");

        RuleFor(x => x.CertificateGroup)
            .Must(name => certificatesGroups.Any(group => group.Name == name))
            .WithMessage(x => $"The group '{x.CertificateGroup}' does not exist in the 'FTP.Certificates' certificate groups list.")
            .When(x => x.CertificateGroup != null);

        RuleFor(x => x.Mode)
            .Must((binding, mode) =>
            {
                // A group with a null or empty certificate list also fails this rule, so naming a
                // group that has no certificates is caught here even though the existence rule
                // passes.
                var group = certificatesGroups.FirstOrDefault(g => g.Name == binding.CertificateGroup);
                return group != null && group.Certificates != null && group.Certificates.Length > 0;
            })
            .When(x => x.Mode != FtpMode.ExplicitPlain)
            .WithMessage($"Explicit FTP over TLS mode requires the 'CertificateGroup' to be informed.");

        RuleFor(x => x.DataPortRange)
            .Custom((range, context) =>
            {
                // A null range is allowed. Otherwise, a parse failure reported by YamlDataParser
                // becomes the validation error for DataPortRange.
                if (range == null) return;

                var result = Data.YamlDataParser.ParsePortRange(range);
                result.OnSuccess(_ => _)
                    .OnFailure(context.AddFailure);
            });

        RuleFor(x => x.ExternalAddress)
            .NotEmpty()
            .Unless(x => x.ExternalAddress == null);
    }
}
