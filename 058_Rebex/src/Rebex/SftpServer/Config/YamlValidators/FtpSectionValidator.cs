/*
 * Validates the FTP section by checking every binding against the section's certificate groups.
 * Certificate group names must also be unique, ignoring case.
 */
using System.Linq;
using System;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.Config.YamlValidators;

public class FtpSectionValidator: AbstractValidator<FtpSectionYaml>
{
    public FtpSectionValidator()
    {
        // A missing CertificateGroups list becomes an empty array, so any binding that names a
        // group or uses a certificate mode fails.
        RuleForEach(x => x.Bindings)
            .SetValidator(p => new FtpBindingSectionValidator(p.CertificateGroups ?? Array.Empty<FtpCertificatesGroupYaml>()))
            .Unless(p => p.Bindings == null);

        // check for unique certificate group names
        {
            RuleForEach(x => x.CertificateGroups)
                .Must((b, group) =>
                    {
                        var guid = Guid.NewGuid().ToString();
                        // Each group is compared only with the groups before it, so in A, b, a
                        // only the third fails. Null names map to one GUID per check, so two
                        // unnamed groups count as duplicates but never match a real name.
                        var takeWhile = b.CertificateGroups.TakeWhile(p => p != group).Select(p => p.Name ?? guid);
                        return !takeWhile.Contains(group.Name ?? guid, StringComparer.OrdinalIgnoreCase);
                    }
                )
                .WithMessage($"{nameof(FtpSectionYaml.CertificateGroups)}: duplicate name: these names are case-insensitive")
                .Unless(p => p.CertificateGroups == null);
        }
    }
}
