/*
 * Validates the security section of the YAML configuration by passing its account lockout policy,
 * when present, to the egjli validator, so a missing policy produces no failures.
 */
using Serilog.Events;
using Rebex.Net;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;
using YamlDotNet.Serialization.NamingConventions;
using Microsoft.Extensions.Configuration;
using System.Text.Json;
using FluentValidation;
using System.ComponentModel.DataAnnotations;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Rebex.SftpServer;
using Rebex.SftpServer.Config;

namespace dallenor
{
    public class SecuritySectionValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.SecuritySectionYaml>
    {
        public SecuritySectionValidator()
        {
            // Failures from egjli are reported under the AccountLockoutPolicy property path.
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.SecuritySectionYaml p) => p.AccountLockoutPolicy).SetValidator(new egjli()).Unless((Rebex.SftpServer.Config.YamlConfig.SecuritySectionYaml p) => p.AccountLockoutPolicy == null);
        }
    }
}
