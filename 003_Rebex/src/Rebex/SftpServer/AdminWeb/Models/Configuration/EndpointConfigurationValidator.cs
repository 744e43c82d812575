/*
 * Validates an endpoint configuration with FluentValidation. Each binding's address must resolve
 * and its port must be in range. A custom rule then resolves all bindings to endpoints and reports
 * clashing ones by index. The binding list must not be empty, and each IP filter allow or deny
 * entry must parse as an address or subnet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using beldadex;
using FluentValidation;
using System.Linq.Expressions;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
	public class EndpointConfigurationValidator : AbstractValidator<EndpointConfigurationModel>
	{
		public EndpointConfigurationValidator()
		{
			this.RuleForEach(m => m.Bindings)
				.SetValidator(new EndpointConfigurationSectionValidator());

			this.RuleFor(m => m.Bindings)
				.CustomAsync(async (bindings, context, _) =>
				{
					// A null list is left to the NotEmpty rule below.
					if (bindings == null)
						return;
					var sectionValidator = new EndpointConfigurationSectionValidator();
					var validationResults = await Task.WhenAll(bindings.Select(endpoint => sectionValidator.ValidateAsync(endpoint))).ConfigureAwait(false);
					// Duplicates are sought only when every binding is valid on its own, so a bad
					// address or port gets only its own error.
					if (validationResults.Any(r => !r.IsValid))
						return;

					// Select keeps the order of Bindings, so each index in a failure key matches
					// its entry.
					var resolvedEndPoints = (await Task.WhenAll(bindings.Select(endpoint => endpoint.ToEndPoint().AsResultTask())).ConfigureAwait(false))
						.Select(m => m.ToNullable())
						.ToArray();

					var duplicates = resolvedEndPoints.FindDuplicates();

					foreach (var (index, value) in duplicates)
					{
						context.AddFailure($"{nameof(EndpointConfigurationModel.Bindings)}[{index}]", $"Another endpoint is already configured for '{value}'.");
					}
				});

			this.RuleFor(m => m.Bindings)
				.NotEmpty();

			this.RuleFor(m => m.IPFilter)
				.SetValidator(new IPFilterValidator());
		}

		public class IPFilterValidator : AbstractValidator<IPFilterModel>
		{
			public IPFilterValidator()
			{
				this.TestAddress(i => i.Allow);
				this.TestAddress(i => i.Deny);
			}

			void TestAddress(Expression<Func<IPFilterModel, IEnumerable<string>>> func)
			{
				this.RuleForEach(func)
					.NotEmpty()
					.Must(i => IPAddressWithMask.TryParse(i, out _))
					.WithMessage((_, i) => $"Invalid IP address or subnet: '{i}'");
			}
		}

		public class EndpointConfigurationSectionValidator : AbstractValidator<SftpBindingSectionModel>
		{
			public EndpointConfigurationSectionValidator()
			{
				this.RuleFor(i => i.Address)
					.CustomAsync(async (address, context, _) =>
					{
						if (string.IsNullOrWhiteSpace(address))
					        return;

						// Resolution runs with no cancellation token.
						var resolvedAddress = await ((HostAddress)address).ResolveAsync(default);

						resolvedAddress.TestEither(context.AddFailure);
					});
				
				// A null port passes, while 0 or anything above 65535 fails.
				this.RuleFor(i => i.Port)
					.InclusiveBetween(1, UInt16.MaxValue)
					.Unless(i => i.Port is null);
			}
		}
	}
}
