/*
 * Validates the logging section of the YAML configuration. The access and server subsections each
 * get a LogSectionValidator. A true UseCustomConfig flag triggers a check of the file at
 * vdiei.vexme: a missing file is reported, and otherwise rsuej.zihur is called on it, with any
 * exception turned into a validation failure instead of escaping.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    public class LoggingSectionValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml>
    {
        /// <summary>
        /// Adds failures to the shared context instead of returning them, so one call reports
        /// either the missing file or the exception, never both.
        /// </summary>
        public static void ValidateCustomConfig<T>(bool p, ValidationContext<T> c) {
            if (!p)
            {
                return;
            }
            if (!System.IO.File.Exists(vdiei.vexme))
            {
                c.AddFailure("Access log is enabled, but the file '" + vdiei.vexme + "' does not exist.");
            }
            else
            {
                try
                {
                    rsuej.zihur(vdiei.vexme);
                }
                catch (Exception ex)
                {
                    // ex.ToString() keeps the exception type and stack trace in the failure
                    // message.
                    c.AddFailure(ex.ToString());
                }
            }
        }

        public static void ValidateUseCustomConfig<T>(bool? p0, ValidationContext<T> p1)
        {
            // A null flag counts as false, so an omitted UseCustomConfig skips the file check.
            ValidateCustomConfig(p0.GetValueOrDefault(), p1);
        }

        public LoggingSectionValidator()
        {
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml p) => p.Access).SetValidator(new LogSectionValidator()).Unless((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml p) => p.Access == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml p) => p.Server).SetValidator(new LogSectionValidator()).Unless((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml p) => p.Server == null);
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml p) => p.UseCustomConfig).Custom(ValidateUseCustomConfig<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml>);
        }
    }

    public class LogSectionValidator : AbstractValidator<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection>
    {
        public LogSectionValidator()
        {
            // Zero is allowed and -1 fails, while a missing count is not checked.
            this.RuleFor((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection p) => p.MaxFileCount).GreaterThanOrEqualTo(0).Unless((Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection p) => !p.MaxFileCount.HasValue);
        }
    }
}
