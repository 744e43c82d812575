/*
 * Validates the YAML FTP section. Each binding is checked against that section's certificate
 * groups, which the section validator passes in. Certificate group names must be unique, ignoring
 * case.
 */
using System;
using System.Linq;
using DorviFen.Utils;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace zalbenor;

public class FtpBindingSectionYamlValidator : AbstractValidator<FtpBindingSectionYaml>
{
    public FtpBindingSectionYamlValidator(FtpCertificatesGroupYaml[] certificateGroups)
    {
        RuleFor(x => x.Address).NotEmpty().Unless(x => x.Address == null);
        // Port 0 is rejected.
        RuleFor(x => x.Port).InclusiveBetween(1, 65535);
        RuleFor(x => x.Mode).Must(x => x != default).WithMessage("Mode must be set.");
        RuleFor(x => x.CertificateGroup).Must(groupName => certificateGroups.Any(x => x.Name == groupName)).WithMessage(binding => $"Certificate group '{binding.CertificateGroup}' not found.").When(x => x.CertificateGroup != null);
        // Any mode other than ExplicitPlain needs a named group that exists and has certificates.
        // A null Certificates array makes the comparison false.
        RuleFor(x => x.Mode).Must((binding, mode) =>
        {
            var group = certificateGroups.FirstOrDefault(g => g.Name == binding.CertificateGroup);
            return group != null && group.Certificates?.Length > 0;
        }).WithMessage("Binding must point to a certificate group with at least one certificate.").When(x => x.Mode != FtpMode.ExplicitPlain);
        RuleFor(x => x.DataPortRange).Custom((dataPortRange, context) =>
        {
            if(dataPortRange == null)
                return;

            // Every entry is parsed and converted, and each error becomes its own failure, so one
            // bad entry does not hide the others.
            foreach (var range in dataPortRange.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                PortRangeParser.ParseRange(range).Bind(r => r.ToServerPortRange()).OnError(context.AddFailure);
        });
        RuleFor(x => x.ExternalAddress).NotEmpty().Unless(x => x.ExternalAddress == null);
    }
}

public class FtpSectionYamlValidator : AbstractValidator<FtpSectionYaml>
{
    public FtpSectionYamlValidator()
    {
        // A section without groups passes an empty array. Any binding that names a group, or uses
        // a non-ExplicitPlain mode, then fails.
        RuleForEach(x => x.Bindings).SetValidator(x => new FtpBindingSectionYamlValidator(x.CertificateGroups ?? new FtpCertificatesGroupYaml[0])).Unless(x => x.Bindings == null);
        RuleForEach(x => x.CertificateGroups).Must((section, group) =>
        {
            // Null names all map to this one value, so two unnamed groups count as duplicates but
            // never match a real name.
            var guid = Guid.NewGuid().ToString();

            // Only groups before the current one are compared. For "A" then "a", the first passes
            // and the second fails.
            var arr = section.CertificateGroups.TakeWhile(previous => previous != group).Select(previous => previous.Name ?? guid).ToList();
            return !arr.Contains((group.Name ?? guid), StringComparer.OrdinalIgnoreCase);
        }).WithMessage("Certificate group names must be unique.").Unless(x => x.CertificateGroups == null);
    }
}
