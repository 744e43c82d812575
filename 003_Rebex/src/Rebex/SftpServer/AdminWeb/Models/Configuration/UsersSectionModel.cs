/*
 * Maps the account lockout policy between the configuration's security section and the admin web
 * model. Loading reads the policy, and applying writes it back.
 */
using System;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class UsersSectionModel : ModelBase {
  public AccountLockoutPolicyModel LockoutPolicy { get; set; } = new();
  public static UsersSectionModel FromYaml(ServerConfigurationYaml yaml) {
    if (yaml == null)
      throw new ArgumentNullException(nameof(yaml));
    return new UsersSectionModel {
      LockoutPolicy = AccountLockoutPolicyModel.FromYaml(yaml.Security?.AccountLockoutPolicy)
    };
  }

  public void ApplyTo(ServerConfigurationYaml yaml) {
    AccountLockoutPolicyYaml lockoutPolicy = this.LockoutPolicy.ToYaml();
    // Creates the security section if it is missing, then replaces its whole lockout policy with
    // the converted one.
    yaml.Security ??= new SecuritySectionYaml();
    yaml.Security.AccountLockoutPolicy = lockoutPolicy;
  }
}
