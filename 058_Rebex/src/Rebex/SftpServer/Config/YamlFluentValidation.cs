namespace Rebex.SftpServer.Config;

using FluentValidation;

using Rebex.SftpServer.Config.YamlConfig;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

public partial class LoggingSectionYamlValidator : AbstractValidator<LoggingSectionYaml>
{
	public LoggingSectionYamlValidator()
	{
		// Each nested validator runs only when its section is present, so an omitted section is
		// never reported as an error.
		this.RuleFor(c => c.Access)
			.SetValidator(new LogSectionValidator())
			.Unless(c => c.Access == null);

		this.RuleFor(c => c.Server)
			.SetValidator(new LogSectionValidator())
			.Unless(c => c.Server == null);

		this.RuleFor(c => c.UseCustomConfig)
			.Custom(ValidateUseCustomConfig<LoggingSectionYaml>);
	}

	public static void ValidateCustomConfigFileIfUsed<T>(bool isCustomConfigUsed, ValidationContext<T> context)
	{
		string? errorMessage = TryValidateCustomConfigFileIfUsed(isCustomConfigUsed);
		if (errorMessage == null)
			return;

		// Adds at most one failure, and only when the file check returned a message.
		context.AddFailure(errorMessage);
	}

	public static void ValidateUseCustomConfig<T>(bool? useCustomConfigValue, ValidationContext<T> context)
	{
		// An absent setting counts as false, so the logging settings file is checked only when
		// custom logging is explicitly switched on.
		ValidateCustomConfigFileIfUsed(useCustomConfigValue.GetValueOrDefault(false), context);
	}

	/// <summary>
	/// Attempts to validate the need for a custom logging configuration file. If the value of <paramref name="isCustomConfigUsed"/> is <see langword="true"/>, this method checks if the custom configuration file exists and ensures the file is valid.
	/// If the validation fails, it returns an error message; otherwise, it returns <see langword="null"/>.
	/// </summary>
	/// <param name="isCustomConfigUsed"><see langword="true"/> if the server should use custom logging configuration file, otherwise <see langword="false"/>.</param>
	/// <returns>An error message if validation fails; otherwise, <see langword="null"/>.</returns>
	public static string? TryValidateCustomConfigFileIfUsed(bool isCustomConfigUsed)
	{
		string LogConfigFilePath = Constants.LogConfigFilePath;

		// The existence check comes only after this, so a missing file is never reported while
		// custom logging is off.
		if (!isCustomConfigUsed)
		{
			return null; // no need for logging config file
		}

		// ensure the file exists
		if (!File.Exists(LogConfigFilePath))
		{
			return $"Logging configuration file '{LogConfigFilePath}' does not exist.";
		}

		// ensure the file is valid Serilog configuration
		try
		{
			SerilogLogger.ValidateConfigurationFile(LogConfigFilePath);
		}
		catch (Exception ex)
		{
			// The full exception text, stack trace included, becomes the failure message, so the
			// user sees why the logging settings file was rejected.
			return ex.ToString();
		}

		return null; // success
	}
}

public partial class LoggingSectionYamlValidator
{
	public class LogSectionValidator : AbstractValidator<LoggingSectionYaml.LogSection>
	{
		public LogSectionValidator()
		{
			// Zero passes this rule, only negative counts fail, and an absent value is not
			// checked.
			this.RuleFor(c => c.MaxFileCount)
				.GreaterThanOrEqualTo(0)
				.Unless(c => c.MaxFileCount == null);
		}
	}
}

public class SecuritySectionYamlValidator : AbstractValidator<SecuritySectionYaml>
{
	public SecuritySectionYamlValidator()
	{
		this.RuleFor(c => c.AccountLockoutPolicy)
			.SetValidator(new AccountLockoutPolicyYamlValidator())
			.Unless(c => c.AccountLockoutPolicy == null);
	}
}

public class ServerConfigurationYamlValidator : AbstractValidator<ServerConfigurationYaml>
{
	public ServerConfigurationYamlValidator()
	{
		this.RuleFor(c => c.Ftp)
			.SetValidator(new FtpSectionYamlValidator())
			.Unless(c => c.Ftp == null);

		// Each binding is validated on its own, and a null list is skipped instead of failing.
		this.RuleForEach(c => c.SshBindings)
			.SetValidator(new SshBindingSectionYamlValidator())
			.Unless(c => c.SshBindings == null);

		this.RuleFor(c => c.Logging)
			.SetValidator(new LoggingSectionYamlValidator())
			.Unless(c => c.Logging == null);

		this.RuleFor(c => c.Security)
			.SetValidator(new SecuritySectionYamlValidator())
			.Unless(c => c.Security == null);

		this.RuleFor(c => c.Ssh)
			.SetValidator(new SshSectionYamlValidator())
			.Unless(c => c.Ssh == null);

		this.RuleFor(c => c.SshShell)
			.SetValidator(new SshShellSectionYamlValidator())
			.Unless(c => c.SshShell == null);

		// Any non-null tunneling section fails this rule. It is an error only when tunneling is
		// enabled and has at least one binding; otherwise, including an enabled section with no
		// bindings, it is only a warning.
		this.RuleFor(c => c.SshTunneling)
			.Null()
			.WithSeverity(c => c.SshTunneling?.Enabled == true && c.SshTunneling.Bindings is { Length: not 0 } ? Severity.Error : Severity.Warning)
			.WithMessage(Resources.SEC_ErrorSshTunnelingNotSupported);

		this.RuleFor(c => c.Users)
			.SetValidator(new UsersSectionYamlValidator())
			.Unless(c => c.Users == null);
	}
}
