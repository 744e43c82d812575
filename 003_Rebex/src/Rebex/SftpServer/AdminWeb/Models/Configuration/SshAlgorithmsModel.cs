/*
 * Converts the SSH algorithm lists between the YAML server configuration and an admin web model.
 * FromYaml reads the four lists (encryption, key exchange, MAC, host key), and ApplyTo writes the
 * model's lists back into a configuration object.
 */
using Rebex.DorviFen.Common.Data;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class SshAlgorithmsModel : ModelBase {
  public required string[] EncryptionAlgorithms { get; set; }
  public required string[] HostKeyAlgorithms { get; set; }
  public required string[] KexAlgorithms { get; set; }
  public required string[] MacAlgorithms { get; set; }

  /// <summary>
  /// Each configured list goes through SshSectionYaml.ExpandAlgs together with its category's
  /// supported algorithms and algorithm suites, so the model holds that method's result rather than
  /// the raw YAML values.
  /// </summary>
  public static SshAlgorithmsModel FromYaml(SshSectionYaml yaml) {
    return new SshAlgorithmsModel {
      EncryptionAlgorithms = SshSectionYaml.ExpandAlgs(yaml.EncryptionAlgorithms, SupportedAlgorithms.Encryption, AlgorithmSuites.Encryption),
      KexAlgorithms = SshSectionYaml.ExpandAlgs(yaml.KexAlgorithms, SupportedAlgorithms.Kex, AlgorithmSuites.Kex),
      MacAlgorithms = SshSectionYaml.ExpandAlgs(yaml.MacAlgorithms, SupportedAlgorithms.Mac, AlgorithmSuites.Mac),
      HostKeyAlgorithms = SshSectionYaml.ExpandAlgs(yaml.HostKeyAlgorithms, SupportedAlgorithms.HostKey, AlgorithmSuites.HostKey)
    };
  }

  public void ApplyTo(ServerConfigurationYaml yaml) {
    // Creates the SSH section when it is absent, so the assignments below cannot dereference null.
    // All four lists then replace the existing ones outright.
    yaml.Ssh ??= new SshSectionYaml();
    yaml.Ssh.EncryptionAlgorithms = this.EncryptionAlgorithms;
    yaml.Ssh.HostKeyAlgorithms = this.HostKeyAlgorithms;
    yaml.Ssh.KexAlgorithms = this.KexAlgorithms;
    yaml.Ssh.MacAlgorithms = this.MacAlgorithms;
  }
}
