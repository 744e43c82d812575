/*
 * Validates the web configuration with FluentValidation: the binding list must not be empty, and
 * each binding is checked by the nested BindingValidator.
 */
using System.ComponentModel.DataAnnotations;
using FluentValidation;
using Rebex.SftpServer.WebConfig;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public class WebConfigurationValidator : AbstractValidator<WebConfiguration>
{
    public class BindingValidator : AbstractValidator<Binding>
    {
        public BindingValidator()
        {
            RuleFor(x => x.Hostname).NotNull();
            // A port such as 0 or 70000 fails, with a message that names the port.
            RuleFor(x => x.Port).InclusiveBetween(1, 65535)
                                .WithMessage(x => $"Port {x.Port} cannot be used for HTTP/HTTPS binding");
            // A certificate may come from a file or from the store, but not both; the rule runs
            // only when the file is set, so a store certificate alone passes.
            RuleFor(x => x.CertificateFromStore).Must(p => p is null)
                                                .When(x => x.CertificateFromFile != null)
                                                .WithMessage("Cannot set both certificateFromFile and certificateFromStore");
        }
    }

    public WebConfigurationValidator()
    {
        RuleFor(x => x.Bindings).NotEmpty()
                                .WithMessage("Server has no HTTP/HTTPS bindings");

        RuleForEach(x => x.Bindings).SetValidator(new BindingValidator());
    }
}
