/*
 * Validates one FTP binding from the YAML configuration against the certificate groups its caller
 * passes in. Each setting is checked by its own rule, and failures are collected rather than
 * thrown.
 */
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Runtime.Helpers;

namespace Rebex.SftpServer.Config.YamlValidators;

public class FtpBindingSectionValidator: AbstractValidator<FtpBindingSectionYaml>
{
    public FtpBindingSectionValidator(FtpCertificatesGroupYaml[] certificateGroups)
    {
        // Address may be left out, but once given it must not be empty, because the Unless clause
        // exempts only null.
        RuleFor(x => x.Address).NotEmpty()
            .Unless(p => p.Address == null);
        // Port 0 and anything above 65535 fail.
        RuleFor(x => x.Port).InclusiveBetween(1, 65535);

        RuleFor(x => x.Mode)
            .Must(p => p != FtpMode.Disabled)
            .WithMessage($"you cannot set the mode to {nameof(FtpMode.Disabled)}");

        // when using ftps
        {
            // check for certificate group
            RuleFor(x => x.CertificateGroup)
                .Must(group => certificateGroups.Any(p => p.Name == group))
                .WithMessage(b => $"group '{b.CertificateGroup}' does not exist in {nameof(FtpSectionYaml.CertificateGroups)}")
                .When(p => p.CertificateGroup != null);

            // Runs for every mode except ExplicitPlain. The group named by CertificateGroup must
            // exist and hold at least one certificate. If no name matches, FirstOrDefault yields
            // null and the pattern fails, so this message can appear alongside the missing-group
            // one.
            RuleFor(x => x.Mode)
                .Must((b, _) => certificateGroups.FirstOrDefault(g => g.Name == b.CertificateGroup) is
                               {Certificates: {Length: > 0}})
                .WithMessage("group exists but contains no certificates")
                .When(p => p.Mode != FtpMode.ExplicitPlain);
        }

        // data port range
        {
            RuleFor(x => x.DataPortRange)
                .Custom((input, context) =>
                {
                    if (input != null)
                    {
                        // The parsed range is discarded. Each parser error becomes a separate
                        // failure on DataPortRange, and a successful parse adds nothing.
                        var parseResult = RangeValueParser.ParseFrom(input, int.TryParse);

                        // either show us the errors or split the ranges to pass them further
                        parseResult.Match(errors => errors
                            .ForEach(context.AddFailure), _ => { });
                    }
                });
        }
        // Same rule as Address: left out is fine, empty is not.
        RuleFor(x => x.ExternalAddress)
            .NotEmpty()
            .Unless(p => p.ExternalAddress == null);
    }
}
