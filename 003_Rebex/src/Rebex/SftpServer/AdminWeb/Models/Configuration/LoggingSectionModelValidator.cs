/*
 * Validates the logging settings by running the same per-section rules on both the Access and the
 * Server sections.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class LoggingSectionModelValidator : AbstractValidator<LoggingSectionModel>
    {
        public LoggingSectionModelValidator()
        {
            RuleFor(p => p.Access)
                .SetValidator(new LogSectionValidator());

            RuleFor(p => p.Server)
               .SetValidator(new LogSectionValidator());

            // UseCustomConfig gets no rule of its own here; its custom rule hands off to
            // ValidationHelpers.Ignore.
            RuleFor(p => p.UseCustomConfig).Custom(ValidationHelpers.Ignore<LoggingSectionModel>);
        }
    }
}
