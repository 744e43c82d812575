using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

/// <summary>
/// Represents a data structure for SSH Protocol configuration section.
/// </summary>
public class SshSectionModel : IConfigurationSectionModel
{
   /// <summary>
   /// Converts into model from config file representation.
   /// </summary>
   public static SshSectionModel FromYaml(SshSectionYaml? yaml)
   {
      // A missing section gives a model with every value null, so the form shows the defaults
      // instead of configured values.
      if (yaml is null)
         return new();

      return new SshSectionModel
      {
         Banner = yaml.Banner,
         SoftwareVersion = yaml.SoftwareVersion,
         ShellHostName = yaml.ShellHostName,
         MaxIdleDurationSeconds = yaml.MaxIdleDurationSeconds,
         MaxSessionDurationSeconds = yaml.MaxSessionDurationSeconds,
         MaxSessionTransferredBytes = yaml.MaxSessionTransferredBytes,
      };
   }

   /// <summary>
   /// Apply itself onto the Yaml configuration.
   /// </summary>
   public void ApplyTo(ServerConfigurationYaml yaml)
   {
      // Creates the section when the file has none. Only the properties below are overwritten, so
      // other values already in the section are kept.
      yaml.Ssh ??= new();

      // empty strings are interpreted as nulls
      yaml.Ssh.Banner = this.Banner.EmptyToNull();
      yaml.Ssh.ShellHostName = this.ShellHostName.EmptyToNull();
      yaml.Ssh.SoftwareVersion = this.SoftwareVersion.EmptyToNull();

      // other values can be set as they are
      yaml.Ssh.MaxIdleDurationSeconds = this.MaxIdleDurationSeconds;
      yaml.Ssh.MaxSessionDurationSeconds = this.MaxSessionDurationSeconds;
      yaml.Ssh.MaxSessionTransferredBytes = this.MaxSessionTransferredBytes;
   }

   /// <summary>
   /// Banner message.
   /// </summary>
   public string? Banner { get; set; }

   /// <summary>
   /// User-defined name of the shell host.
   /// </summary>
   public string? ShellHostName { get; set; }

   /// <summary>
   /// User-defined software name in SSH server version.
   /// </summary>
   public string? SoftwareVersion { get; set; }

   /// <summary>
   /// Maximum session duration in seconds.
   /// </summary>
   public int? MaxSessionDurationSeconds { get; set; }

   /// <summary>
   /// Gets a default value for <see cref="MaxSessionDurationSeconds"/>.
   /// </summary>
   public int MaxSessionDurationSecondsDefault => MaxSessionDurationSecondsDefaultStorage;

   /// <summary>
   /// Maximum session idle time in seconds.
   /// </summary>
   public int? MaxIdleDurationSeconds { get; set; }

   /// <summary>
   /// Gets a default value for <see cref="MaxIdleDurationSeconds"/>.
   /// </summary>
   public int MaxIdleDurationSecondsDefault => MaxIdleDurationSecondsDefaultStorage;

   /// <summary>
   /// Maximum transferred bytes per session.
   /// </summary>
   public long? MaxSessionTransferredBytes { get; set; }

   /// <summary>
   /// Gets a default value for <see cref="MaxSessionTransferredBytes"/>.
   /// </summary>
   public long MaxSessionTransferredBytesDefault => MaxSessionTransferredBytesDefaultStorage;

   // storage for default values used by property getters
   private readonly int MaxSessionDurationSecondsDefaultStorage = (int)ConfigurationDefaults.MaxSessionDuration.TotalSeconds;
   /// <summary>
   /// The cast drops fractional seconds, so a default of 90.9 seconds is shown as 90.
   /// </summary>
   private readonly int MaxIdleDurationSecondsDefaultStorage = (int)ConfigurationDefaults.MaxIdleDuration.TotalSeconds;
   /// <summary>
   /// The product is computed in int and then widened to long. 1,073,741,824 fits in int, but a
   /// first factor of 2 would overflow, so larger limits need a long literal.
   /// </summary>
   private readonly long MaxSessionTransferredBytesDefaultStorage = 1 * 1024 * 1024 * 1024; // 1GB
}
