/*
 * Validates an endpoint configuration with FluentValidation: each binding's address and port, that
 * the binding list is not empty, and the entries of the IP filter's allow and deny lists.
 * Per-binding rules run item by item. A list-wide rule then validates every binding again and,
 * only if all of them pass, resolves their endpoints and reports each tuple from qvefu.wuivc as an
 * address clash.
 */
using System.Linq.Expressions;
using FluentValidation;
using NetTools;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace lanbelio;

public class EndpointConfigurationValidator : AbstractValidator<EndpointConfigurationModel> {
    public class IPFilterValidator : AbstractValidator<IPFilterModel> {
        public IPFilterValidator() {
            AddFilterRule(m => m.Allow);
            AddFilterRule(m => m.Deny);
        }

        /// <summary>
        /// Allow and Deny share this rule, so each entry in either list must be non-empty and parse
        /// as an IP address range.
        /// </summary>
        private void AddFilterRule(Expression<Func<IPFilterModel, IEnumerable<string>>> property) {
            RuleForEach(property)
                .NotEmpty()
                .Must(f => IPAddressRange.TryParse(f, out _))
                .WithMessage((m, value) =>
                    "The value '" + value + "' is not a valid IP filter.");
        }
    }

    public class SftpBindingValidator : AbstractValidator<SftpBindingSectionModel> {
        public SftpBindingValidator() {
            RuleFor(m => m.Address)
                .MustAsync(async (f, _) => {
                    // Only the address is checked here, so port 0 is passed to qvefu.etaza. A null
                    // result from qvefu.fyzzh fails the rule.
                    var endpoint = qvefu.etaza(f, 0);
                    return await qvefu.fyzzh(endpoint) != null;
                })
                .Unless(m => string.IsNullOrWhiteSpace(m.Address))
                .WithMessage("The specified value '{PropertyValue}' is not valid IP address.");

            // Port is optional. When given, it must be 1 to 65535 inclusive, so 0 or 70000 fails.
            RuleFor(m => m.Port)
                .InclusiveBetween(1, 65535)
                .Unless(m => !m.Port.HasValue);
        }
    }

    public EndpointConfigurationValidator() {
        RuleForEach(m => m.Bindings)
            .SetValidator(new SftpBindingValidator());
        RuleFor(m => m.Bindings)
            .CustomAsync(async (bs, c, ct) => {
                if (bs == null)
                    return;
                var validator = new SftpBindingValidator();
                // Bindings are validated again so that the clash check is skipped when any binding
                // is invalid, because ToEndPoint would otherwise build endpoints from bad values.
                var results = await Task.WhenAll(bs.Select(f => validator.ValidateAsync(f)))
                    .ConfigureAwait(false);
                if (results.Any(f => !f.IsValid))
                    return;

                var otherBindings = bs.Select(b => qvefu.fyzzh(b.ToEndPoint()));

                var addresses = qvefu.wuivc(await Task.WhenAll(otherBindings));

                // Item1 becomes the binding index in the property path, for example Bindings[2],
                // and Item2 becomes the address shown in the message.
                foreach (var address in addresses)
                    c.AddFailure(
                        "Bindings[" + address.Item1 + "]",
                        $"The address '{address.Item2}' is already used by another endpoint."
                    );
            });
        RuleFor(m => m.Bindings)
            .NotEmpty();

        RuleFor(m => m.IPFilter)
            .SetValidator(new IPFilterValidator());
    }
}
