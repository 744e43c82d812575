/*
 * Turns a FluentValidation result into log output for the runtime config. It writes one header
 * line chosen by the most severe failure, then one line per failure, and throws only for errors
 * when the caller asks it to.
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;

namespace Rebex.SftpServer.Config.Validators;
using Severity = FluentValidation.Severity;

public static class ValidationExtensions
{
	private static void LogValidationFailure(ValidationFailure failure)
	{
		string message = $"[{failure.Severity.ToString().ToUpperInvariant()}] {failure.PropertyName} :: {failure.ErrorMessage}";
		switch (failure.Severity)
		{
			case Severity.Info:
				AppLogger.Info(message);
				break;
			case Severity.Warning:
				AppLogger.Warning(message);
				break;
			case Severity.Error:
				AppLogger.Error(message);
				break;
			default:
				// Any severity other than Info, Warning or Error stops logging with an exception.
				throw new NotSupportedException($"Unexpected Severity value: {failure.Severity}");
		}
	}

	public static void LogAndThrowIfInvalid(this ValidationResult validationResult, bool throwOnError)
	{
		// A null or valid result logs nothing and never throws.
		if (validationResult == null)
		{
			return;
		}

		if (validationResult.IsValid)
		{
			return;
		}

		// Error outranks Warning, which outranks Info. For example, failures with Warning and Info
		// give a Warning header, and the method does not throw.
		Severity highestSeverity = FindSeverity(Severity.Error) ?? FindSeverity(Severity.Warning) ?? Severity.Info;
		switch (highestSeverity)
		{
			case Severity.Error:
				AppLogger.Error("Runtime config " + MyServerOptions.FullConfigPath + " is not valid - ERROR DETAILS: ");
				break;
			case Severity.Warning:
				AppLogger.Warning("Runtime config " + MyServerOptions.FullConfigPath + " has warnings - WARNING DETAILS: ");
				break;
			case Severity.Info:
				AppLogger.Info("Runtime config " + MyServerOptions.FullConfigPath + " has notes - INFO DETAILS: ");
				break;
		}

		foreach (ValidationFailure failure in validationResult.Errors)
		{
			LogValidationFailure(failure);
		}

		// Warnings and infos never throw, even with throwOnError set.
		if (highestSeverity == Severity.Error && throwOnError)
		{
			throw new ValidationException(validationResult.Errors).NoStack();
		}

		// Returns the given severity if at least one failure has it, otherwise null, so the ??
		// chain falls through.
		Severity? FindSeverity(Severity severity) => validationResult.Errors.Any(p => p.Severity == severity) ? severity : null;
	}
}
