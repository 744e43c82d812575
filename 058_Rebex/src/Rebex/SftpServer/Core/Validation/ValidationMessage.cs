/*
 * Logs FluentValidation results for the configuration file and can turn errors into an exception.
 * ThrowIfInvalid finds the highest severity present, writes a matching header that names
 * Program.ConfigPath, then logs each failure at its own level through XLog. It throws only when an
 * Error is present and the caller asked for that.
 */
using System;
using System.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using FluentValidation;
using FluentValidation.Results;

namespace Rebex.SftpServer.Core.Validation
{
    using Severity = FluentValidation.Severity;
    public static class ValidationMessage
    {
        /// <summary>
        /// Formats a failure as "- (WARNING) Port: message"; any severity other than the three
        /// handled throws NotSupportedException.
        /// </summary>
        private static void XLog(this ValidationFailure failure)
        {
            var s = $"- ({failure.Severity.ToString().ToUpperInvariant()}) {failure.PropertyName}: {failure.ErrorMessage}";
            switch (failure.Severity)
            {
                case Severity.Error:
                    Logging.Logger.Error(s);
                    break;
                case Severity.Warning:
                    Logging.Logger.Warn(s);
                    break;
                case Severity.Info:
                    Logging.Logger.Info(s);
                    break;
                default:
                    throw new NotSupportedException($"Unexpected severity type {failure.Severity}");
            }
        }
        
        public static void ThrowIfInvalid(this ValidationResult validationResult, bool throwIfError)
        {
            // A null result is treated as having nothing to report.
            if (validationResult is null)
                return;
            
            if (validationResult.IsValid)
                return;

            // Error is tried first, then Warning; if neither appears, the failures must be Info,
            // because IsValid was false. For example, one Warning and two Info failures give
            // Warning.
            Severity? highestSeverity = GetSeverity(Severity.Error, validationResult)
                                     ?? GetSeverity(Severity.Warning, validationResult)
                                     ?? Severity.Info;
            
            switch (highestSeverity)
            {
                case Severity.Info:
                    Logging.Logger.Info($"Configuration file {Program.ConfigPath} validation result(s):");
                    break;
                case Severity.Warning:
                    Logging.Logger.Warn($"Configuration file {Program.ConfigPath} contains non-fatal error(s):");
                    break;
                case Severity.Error:
                    Logging.Logger.Error($"Configuration file {Program.ConfigPath} contains fatal error(s):");
                    break;
            }

            foreach (var error in validationResult.Errors)
                error.XLog();

            // Warnings and Info never throw, and every failure has already been logged before an
            // Error throws.
            if (highestSeverity == Severity.Error && throwIfError)
                throw ExceptionHelper.Capture(new ValidationException(validationResult.Errors));
        }
        
        /// <summary>
        /// Returns the given level if any failure has it, otherwise null so the ?? chain above
        /// moves on.
        /// </summary>
        private static Severity? GetSeverity(Severity severity, ValidationResult validationResult)
            => validationResult.Errors.Any(x => x.Severity == severity) ? severity : null;
    }
}
