/*
 * Validates web configuration: it needs at least one binding, and each binding needs a non-null
 * hostname and a port from 1 to 65535.
 */
using FluentValidation;
using Rebex.SftpServer.WebConfig;

namespace przdo;

public class WebConfigurationValidator : AbstractValidator<WebConfiguration>
{
    public WebConfigurationValidator()
    {
        RuleFor(c => c.Bindings).NotEmpty().WithMessage(af.av(16105));
        RuleForEach(c => c.Bindings).SetValidator(new BindingValidator());
    }

    public class BindingValidator : AbstractValidator<Binding>
    {
        public BindingValidator()
        {
            RuleFor(c => c.Hostname).NotNull();
            RuleFor(c => c.Port)
                .InclusiveBetween(1, 65535)
                .WithMessage((Binding c) => $"{af.av(16008)}{c.Port}{af.av(16014)}");
            // When a file certificate is set, a store certificate must be null; without a file
            // certificate this rule is skipped entirely.
            RuleFor(c => c.CertificateFromStore)
                .Must((CertificateStoreConfiguration c) => c == null)
                .When((Binding c) => c.CertificateFromFile != null, ApplyConditionTo.AllValidators)
                .WithMessage(af.av(16075));
        }
    }
}
