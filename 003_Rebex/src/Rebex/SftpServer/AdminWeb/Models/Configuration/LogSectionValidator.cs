/*
 * Checks one log section: a MaxFileCount that is set must be zero or more, and an unset one is
 * skipped.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class LogSectionValidator : AbstractValidator<LoggingSectionModel.LogSection>
    {
        public LogSectionValidator()
        {
            RuleFor(p => p.MaxFileCount)
                .GreaterThanOrEqualTo(0)
                .Unless(p => !p.MaxFileCount.HasValue);
        }
    }
}
