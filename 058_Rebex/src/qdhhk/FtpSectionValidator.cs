/*
 * Validates an FTP configuration section with FluentValidation. Each binding is checked by a pdvnd
 * validator built from the section's certificate groups, or from an empty array when the section
 * has none. No certificate group name may repeat, ignoring case, an earlier group's name. Each
 * rule is skipped when its list is null.
 */
using System;
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace qdhhk;

public class FtpSectionValidator : AbstractValidator<FtpSectionYaml>
{
	public FtpSectionValidator()
	{
		RuleForEach(c => c.Bindings)
			.SetValidator(section => new pdvnd(section.CertificateGroups ?? Array.Empty<FtpCertificatesGroupYaml>()))
			.Unless(c => c.Bindings == null);

		RuleForEach(c => c.CertificateGroups)
			.Must((section, group) =>
			{
				// One GUID per check stands in for null names, so two unnamed groups count as
				// duplicates, while a null name is not expected to match a real one.
				string duplicatedNotEmptyGroupName = Guid.NewGuid().ToString();
				var precedingNames = section.CertificateGroups
					.TakeWhile(p1 => !ReferenceEquals(p1, group))
					.Select(p1 => p1.Name ?? duplicatedNotEmptyGroupName)
					.ToList();
				return !precedingNames.Contains(group.Name ?? duplicatedNotEmptyGroupName, StringComparer.OrdinalIgnoreCase);
			})
			.WithMessage("Certificate group names must be unique.")
			.Unless(c => c.CertificateGroups == null);
	}
}
