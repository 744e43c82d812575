/*
 * Validates the web administration settings: at least one binding is required, and each binding is
 * checked by the nested validator, which accepts ports 1 through 65535.
 */
using FluentValidation;

namespace Rebex.SftpServer.WebConfig
{
    public class WebConfigurationValidator : AbstractValidator<WebConfiguration>
    {
        public WebConfigurationValidator()
        {
            RuleFor(c => c.Bindings).NotEmpty().WithMessage("WebAdministration: At least one listening point must be configured under WebAdministration:Bindings");

            RuleForEach(c => c.Bindings).SetValidator(new BindingValidator());
        }

        public class BindingValidator : AbstractValidator<Binding>
        {
            public BindingValidator()
            {
                // A port of 0 or 70000 fails with a message that quotes the rejected value.
                RuleFor(c => c.Port).InclusiveBetween(1, 65535).WithMessage(c => $"Binding port configuration is not valid: {c.Port}");
            }
        }
    }
}
