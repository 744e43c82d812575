/*
 * Converts the server configuration between its YAML form and an editable model. FromYamlConfig
 * builds the model section by section, using a default-constructed YAML section wherever one is
 * absent. ApplyTo writes the model's sections back onto an existing YAML object.
 */
using System;
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Tunneling;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class ServerConfigurationModel
{
	#region Data Members
	/// <summary>
	/// Being required, this must be set in every object initializer, even when the value is null.
	/// </summary>
	public required AccountLockoutPolicyModel? AccountLockout { get; set; }
	public string[] Keys { get; set; } = Array.Empty<string>();
	public LoggingSectionModel Logging { get; set; } = new LoggingSectionModel();
	public SshSectionModel Ssh { get; set; } = new SshSectionModel();
	public SshTunnellingSectionModel SshTunneling { get; set; } = new SshTunnellingSectionModel();
	public UsersSectionModel Users { get; set; } = new UsersSectionModel();
	#endregion

	#region Instantiation
	public static ServerConfigurationModel FromYamlConfig(ServerConfigurationYaml yaml)
	{
		if (yaml is null) throw new ArgumentNullException(nameof(yaml));

		var model = new ServerConfigurationModel
		{
			AccountLockout = AccountLockoutPolicyModel.FromYaml(yaml.Security?.AccountLockoutPolicy),
			Keys = yaml.Keys ?? Array.Empty<string>(),
			Logging = LoggingSectionModel.FromYaml(yaml.Logging ?? new LoggingSectionYaml()),
			Ssh = SshSectionModel.FromYaml(yaml.Ssh ?? new SshSectionYaml()),
			Users = UsersSectionModel.FromYaml(yaml.Users ?? new UsersSectionYaml()),
			SshTunneling = SshTunnellingSectionModel.FromYaml(yaml.SshTunneling ?? new SshTunnellingSectionYaml())
		};

		return model;
	}
	#endregion

	#region Public Methods
	public void ApplyTo(ServerConfigurationYaml yaml)
	{
		// Computed first so that a null result can clear the Security section below.
		var accountLockoutPolicy = AccountLockout.ToYaml();

		// ToArray copies the array, so later edits to the model's Keys do not alter the YAML.
		yaml.Keys = Keys is not null ? Keys.ToArray() : null;
		yaml.Logging = Logging.ToYaml();
		yaml.Users = Users.ToYaml();
		// A null policy removes the whole Security section rather than writing an empty one.
		yaml.Security = accountLockoutPolicy is not null ? new SecuritySectionYaml(accountLockoutPolicy) : null;

		// SSH settings are written by the section model directly onto yaml instead of being
		// assigned from a returned section.
		Ssh.ApplyTo(yaml);

		yaml.SshTunneling = SshTunneling.ToYaml();
	}
	#endregion
}
