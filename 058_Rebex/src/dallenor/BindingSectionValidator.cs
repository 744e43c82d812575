/*
 * Checks one SFTP binding entry from YAML: a given port must be a valid TCP port and a given
 * address must not be blank, while omitted values pass.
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
    public class BindingSectionValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.SftpBindingSectionYaml>
    {
        public BindingSectionValidator()
        {
            // Both bounds are inclusive, so 0 fails while 1 and 65535 pass.
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.SftpBindingSectionYaml p) => p.Port).InclusiveBetween(1, 65535).Unless((Rebex.SftpServer.Config.YamlConfig.SftpBindingSectionYaml p) => !p.Port.HasValue);
            // An empty or whitespace-only address fails, and only null skips the rule.
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.SftpBindingSectionYaml p) => p.Address).NotEmpty().Unless((Rebex.SftpServer.Config.YamlConfig.SftpBindingSectionYaml p) => p.Address == null);
        }
    }
}
