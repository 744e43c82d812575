/*
 * Rejects a negative MaxFileCount in a log section; a missing value passes.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace qdhhk;

public class LogSectionValidator : AbstractValidator<LoggingSectionYaml.LogSection>
{
	public LogSectionValidator()
	{
		RuleFor(c => c.MaxFileCount)
			.GreaterThanOrEqualTo(0)
			.Unless(c => !c.MaxFileCount.HasValue);
	}
}
