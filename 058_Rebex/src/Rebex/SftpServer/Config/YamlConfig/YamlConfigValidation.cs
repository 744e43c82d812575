/*
 * Validates a parsed YAML server configuration with FluentValidation. The top-level validator
 * hands each section that is present to that section's validator and checks every SSH binding with
 * the binding validator below. Sections left null are skipped. A non-null sshTunneling section
 * always produces a failure, either an error or a warning.
 */
using Rebex.SftpServer.Config.YamlConfig;

using FluentValidation;
// The section validators stand under these names (the copies in YamlValidators.cs and YamlFluentValidation.cs are left out).
using FtpSectionYamlValidator = zalbenor.FtpSectionYamlValidator;
using LoggingSectionYamlValidator = zalbenor.LoggingSectionYamlValidator;
using SecuritySectionYamlValidator = zalbenor.SecuritySectionYamlValidator;
using SshSectionYamlValidator = uvvnq.SshSectionYamlValidator;
using SshShellSectionYamlValidator = Rebex.SftpServer.Config.YamlConfig.SshShellSectionValidator;

namespace Rebex.SftpServer.Config.YamlConfig
{
	public class ServerConfigurationYamlValidator : AbstractValidator<ServerConfigurationYaml>
	{
		public ServerConfigurationYamlValidator()
		{
			RuleFor(x => x.Ftp).SetValidator(new FtpSectionYamlValidator()).Unless(x => x.Ftp == null);

			RuleForEach(x => x.SshBindings).SetValidator(new SshBindingSectionYamlValidator()).Unless(x => x.SshBindings == null);

			RuleFor(x => x.Logging).SetValidator(new LoggingSectionYamlValidator()).Unless(x => x.Logging == null);

			RuleFor(x => x.Security).SetValidator(new SecuritySectionYamlValidator()).Unless(x => x.Security == null);

			RuleFor(x => x.Ssh).SetValidator(new SshSectionYamlValidator()).Unless(x => x.Ssh == null);

			RuleFor(x => x.SshShell).SetValidator(new SshShellSectionYamlValidator()).Unless(x => x.SshShell == null);

			// The Null check fails only when the section is present, so the severity is worked out
			// only then. It is an error only if the section is enabled and has at least one
			// binding; otherwise it is a warning.
			RuleFor(x => x.SshTunneling)
				.Null().WithMessage("'sshTunneling' section has been removed. Use 'bindings[].sshTunnel' instead. See https://blog.vendor.example/pritemex-sftp-release-2-17-0 for more details.")
				.WithSeverity(x => 
				{
					var section = x.SshTunneling;
					return section.Enabled && section.Bindings != null && section.Bindings.Length > 0 
						? FluentValidation.Severity.Error 
						: FluentValidation.Severity.Warning;
				});

			RuleFor(x => x.Users).SetValidator(new UsersSectionValidator()).Unless(x => x.Users == null);
		}
	}

	public class SshBindingSectionYamlValidator : AbstractValidator<SshBindingSectionYaml>
	{
		public SshBindingSectionYamlValidator()
		{
			// Null means the port was not given and is skipped. A value of 0 or 70000 fails.
			RuleFor(b => b.Port).InclusiveBetween(1, 65535).Unless(b => b.Port == null);
			// An empty address fails, but an omitted one is skipped.
			RuleFor(b => b.Address).NotEmpty().Unless(b => b.Address == null);

			// A null flag counts as enabled. This rule fails only for sftp false, scp false and
			// sshTunnel not true. For example, sftp false, scp false and sshTunnel unset gives the
			// error.
			RuleFor(b => b.Sftp)
				.Must(x => x ?? true).WithMessage("At least one SSH subsystem must be enabled.")
				.Unless(b => (b.Scp ?? true) || b.SshTunnel == true);
		}
	}
}
