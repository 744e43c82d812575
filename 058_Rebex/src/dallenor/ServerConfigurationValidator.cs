/*
 * Validates a whole server configuration loaded from YAML by handing each section to its own
 * validator: bindings, logging, security, SSH, SSH shell and users. Every section is optional, and
 * a null section skips its rule, so only the sections written in the file are checked. The rules
 * run independently, and failures from all child validators are collected into one result for the
 * root object.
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
    public class ServerConfigurationValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml>
    {
        public ServerConfigurationValidator()
        {
            // Bindings is a list, so BindingSectionValidator checks each element on its own, and
            // failures name the element index, for example Bindings[1].Port.
            this.RuleForEach((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Bindings).SetValidator(new BindingSectionValidator()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Bindings == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Logging).SetValidator(new LoggingSectionValidator()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Logging == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Security).SetValidator(new SecuritySectionValidator()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Security == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Ssh).SetValidator(new qgxwv()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Ssh == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.SshShell).SetValidator(new iuhka()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.SshShell == null);
            // Each section validator is built once in this constructor and reused on every call.
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Users).SetValidator(new uasud()).Unless((Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml p) => p.Users == null);
        }
    }
}
