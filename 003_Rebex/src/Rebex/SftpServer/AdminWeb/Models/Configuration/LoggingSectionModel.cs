/*
 * Models the logging section of the configuration as two log targets, access and server, plus a
 * custom-config flag. FromYaml fills in any missing parts so that every nested model exists.
 * ToYaml reduces unset values back to null. ApplyTo writes the result into the full server
 * configuration object.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Rebex.SftpServer.Config.YamlConfig;
using Serilog.Events;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class LoggingSectionModel : IConfigurationSectionModel
{
    public LogSection Access { get; set; } = new();
    public LogSection Server { get; set; } = new();
    bool useCustomConfig;
    public bool UseCustomConfig { get => useCustomConfig; set => useCustomConfig = value; }

    public static LoggingSectionModel FromYaml(LoggingSectionYaml yamlLogging)
    {
        if (yamlLogging is null)
            throw new ArgumentNullException(nameof(yamlLogging));

        return new()
        {
            Access = LogSection.FromYaml(yamlLogging.Access ?? new LoggingSectionYaml.LogSection()),
            Server = LogSection.FromYaml(yamlLogging.Server ?? new LoggingSectionYaml.LogSection()),
            UseCustomConfig = yamlLogging.UseCustomConfig.GetValueOrDefault(false),
        };
    }

    public LoggingSectionYaml ToYaml()
    {
        return new LoggingSectionYaml
        {
            Access = Access.ToYaml(),
            Server = Server.ToYaml(),
            UseCustomConfig = UseCustomConfig ? UseCustomConfig : null,
        };
    }

    /// <summary>
    /// Replaces the whole Logging section of the given configuration, so any logging values the
    /// model does not carry are lost.
    /// </summary>
    public void ApplyTo(ServerConfigurationYaml yaml)
    {
        yaml.Logging = this.ToYaml();
    }

    public class LogSection
    {
        public string? Location { get; set; }

        public LogEventLevel? MinLevel { get; set; }

        public int? MaxFileCount { get; set; }

        public int MaxFileCountDefault => ServerDefaults.FileCount.GetValueOrDefault();

        public static LogSection FromYaml(LoggingSectionYaml.LogSection yaml)
        {
            if (yaml is null)
                throw new ArgumentNullException(nameof(yaml));

            return new()
            {
                Location = yaml.Location,
                MinLevel = yaml.MinLevel,
                MaxFileCount = yaml.MaxFileCount,
            };
        }

        public LoggingSectionYaml.LogSection? ToYaml()
        {
            // A section with nothing set becomes null. A whitespace-only Location counts as set
            // here, so "  " produces a section object whose Location is then null.
            if (Location is null && !MinLevel.HasValue && !MaxFileCount.HasValue)
                return null;

            return new()
            {
                Location = String.IsNullOrWhiteSpace(Location) ? null : Location.Trim(),
                MinLevel = MinLevel,
                MaxFileCount = MaxFileCount,
            };
        }
    }
}
