using System;

using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

/// <summary>
/// Settings related to interactive ssh shell.
/// </summary>
public class SshShellSectionModel : IConfigurationSectionModel
{
   /// <summary>
   /// Gets or sets default terminal type.
   /// </summary>
   public ShellType? DefaultShellType { get; set; }

   /// <summary>
   /// Gets or sets a value indicating whether system accounts can login to the shell.
   /// </summary>
   public bool? AllowSystemAccount { get; set; }

   /// <summary>
   /// Gets a default value indicating whether system accounts can login to the shell.
   /// </summary>
   public bool AllowSystemAccountDefault { get; set; }

   /// <summary>
   /// Gets or sets path to the default user's shell home path.
   /// </summary>
   public string? DefaultShellHomePath { get; set; }

   /// <summary>
   /// Gets a default value for <see cref="DefaultShellHomePath"/> .
   /// </summary>
   public required string DefaultShellHomePathDefault { get; set; }

   /// <summary>
   /// Gets or sets path to the default user's shell.
   /// </summary>
   public string? DefaultShellPath { get; set; }

   /// <summary>
   /// Gets a default value for <see cref="DefaultShellPath"/>.
   /// </summary>
   public required string DefaultShellPathDefault { get; set; }

   /// <summary>
   /// The object is filled with default values for YAML backing class to produce correct initial values for UI.
   /// </summary>
   public static SshShellSectionModel FromYaml(SshShellSectionYaml yaml)
   {
      // Unlike the SSH section, a null section is rejected here rather than turned into defaults.
      if (yaml is null)
         throw new ArgumentNullException(nameof(yaml));

      // The server's sshShell section (058) has no Enabled flag: a shell type the file leaves out is None.
      return new SshShellSectionModel
      {
         DefaultShellType = yaml.DefaultShellType ?? ShellType.None,
         AllowSystemAccount = yaml.AllowSystemAccount,
         AllowSystemAccountDefault = false,
         DefaultShellHomePath = yaml.DefaultHomeDirectory,
         DefaultShellHomePathDefault = ConfigurationDefaults.DefaultHomeDirectory,
         DefaultShellPath = yaml.DefaultShellPath,
         DefaultShellPathDefault = ConfigurationDefaults.DefaultShellPath,
      };
   }

   /// <summary>
   /// Modifies applicable values.
   /// </summary>
   public void ApplyTo(ServerConfigurationYaml yaml)
   {
      yaml.SshShell ??= new();

      // The nullable flag and shell type are copied as they are, null included. Only the two path
      // strings turn empty text into unset.
      yaml.SshShell.AllowSystemAccount = this.AllowSystemAccount;
      yaml.SshShell.DefaultHomeDirectory = this.DefaultShellHomePath.EmptyToNull();
      yaml.SshShell.DefaultShellPath = this.DefaultShellPath.EmptyToNull();
      yaml.SshShell.DefaultShellType = this.DefaultShellType;
   }
}
