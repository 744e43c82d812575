/*
 * Validates the YAML logging section. Access and Server log sections, when present, may not have a
 * negative MaxFileCount. When UseCustomConfig is true, the custom Serilog JSON file at
 * AppPaths.LoggingConfigPath must exist and must build a logger without an exception or SelfLog
 * output. The static helpers are generic over the context type so other validators can run the
 * same check.
 */
using System;
using System.IO;
using FluentValidation;
using Microsoft.Extensions.Configuration;
using Rebex.SftpServer.Config.YamlConfig;
using Serilog;
using AppPaths = mhtpo.AppPaths;

namespace zalbenor;

public class LoggingSectionYamlValidator : AbstractValidator<LoggingSectionYaml>
{
    /// <summary>
    /// Records the message from ValidateCustomConfig as a failure, and adds nothing when it returns
    /// null.
    /// </summary>
    public static void AddCustomConfigFailure<T>(bool useCustomConfig, ValidationContext<T> context)
    {
        string? failure = ValidateCustomConfig(useCustomConfig);

        if (failure != null)
            context.AddFailure(failure);
    }
    /// <summary>
    /// Returns null when the check is off or passes; otherwise it returns a message describing the
    /// failure.
    /// </summary>
    public static string? ValidateCustomConfig(bool useCustomConfig)
    {
        if(!useCustomConfig)
            return null;

        if (!File.Exists(AppPaths.LoggingConfigPath))
        {
            return $"Custom Serilog configuration file '{AppPaths.LoggingConfigPath}' is missing.";
        }

        // Serilog reports bad settings through SelfLog rather than throwing, so what it reports counts as failure (as the
        // first commit's logger test, Logging.TestLogger, does).
        var selfLog = new System.Text.StringBuilder();
        // SelfLog is process-wide, so it is turned off in the finally block even when an exception
        // is thrown.
        Serilog.Debugging.SelfLog.Enable(message => selfLog.AppendLine(message));
        try
        {
            // Building and disposing a logger from the file runs its sinks' construction too.
            new LoggerConfiguration().ReadFrom.Configuration(new ConfigurationBuilder().AddJsonFile(AppPaths.LoggingConfigPath).Build()).CreateLogger().Dispose();
            // Any SelfLog message fails validation even though the logger was created.
            if (selfLog.Length > 0)
                return "SelfLog -> " + selfLog;
        }
        catch (Exception e)
        {
            // The full exception text, including its stack trace, becomes the message.
            return e.ToString();
        }
        finally
        {
            Serilog.Debugging.SelfLog.Disable();
        }

        return null;
    }
    public static void ValidateUseCustomConfig<T>(bool? useCustomConfig, ValidationContext<T> context)
    {
        // A missing setting counts as false, so no file check runs.
        AddCustomConfigFailure(useCustomConfig ?? false, context);
    }
    public LoggingSectionYamlValidator()
    {
        RuleFor(x => x.Access).SetValidator(new LogSectionYamlValidator()).Unless(x => x.Access == null);
        RuleFor(x => x.Server).SetValidator(new LogSectionYamlValidator()).Unless(x => x.Server == null);
        RuleFor(x => x.UseCustomConfig).Custom(ValidateUseCustomConfig<LoggingSectionYaml>);
    }
}

public class LogSectionYamlValidator : AbstractValidator<LoggingSectionYaml.LogSection>
{
    public LogSectionYamlValidator()
    {
        // A null count is skipped, and zero is allowed.
        RuleFor(x => x.MaxFileCount).GreaterThanOrEqualTo(0).Unless(x => !x.MaxFileCount.HasValue);
    }
}
