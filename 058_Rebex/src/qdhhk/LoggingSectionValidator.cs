/*
 * Validates the logging section: the Access and Server subsections, when present, go through
 * LogSectionValidator, and a custom rule checks UseCustomConfig. When that flag is true, the file
 * at kugac.mpikd must exist and urfyh.cddwv must not throw on it; otherwise a failure is added.
 */
using System;
using System.IO;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace qdhhk;

public class LoggingSectionValidator : AbstractValidator<LoggingSectionYaml>
{
	public static void ValidateCustomConfig<T>(bool useCustomConfig, ValidationContext<T> context)
	{
		string validationMessage = GetCustomConfigError(useCustomConfig);
		if (validationMessage != null)
		{
			context.AddFailure(validationMessage);
		}
	}

	public static string GetCustomConfigError(bool useCustomConfig)
	{
		if (!useCustomConfig)
		{
			return null;
		}

		if (!File.Exists(kugac.mpikd))
		{
			return "The file '" + kugac.mpikd + "' does not exist.";
		}

		try
		{
			urfyh.cddwv(kugac.mpikd);
		}
		catch (Exception ex)
		{
			// The full exception text, stack trace included, becomes the validation message.
			return ex.ToString();
		}

		return null;
	}

	public static void ValidateUseCustomConfig<T>(bool? useCustomConfig, ValidationContext<T> context)
	{
		// A null flag counts as false, so nothing is checked.
		ValidateCustomConfig(useCustomConfig.GetValueOrDefault(false), context);
	}

	public LoggingSectionValidator()
	{
		RuleFor(c => c.Access)
			.SetValidator(new LogSectionValidator())
			.Unless(c => c.Access == null);

		RuleFor(c => c.Server)
			.SetValidator(new LogSectionValidator())
			.Unless(c => c.Server == null);

		RuleFor(c => c.UseCustomConfig)
			.Custom(ValidateUseCustomConfig<LoggingSectionYaml>);
	}
}
