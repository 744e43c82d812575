/*
 * Validates both the Allow and Deny lists of an IPFilterModel with the same per-entry rules.
 */
using FluentValidation;
using NetTools;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace garrito
{
	public class IPFilterValidator : AbstractValidator<IPFilterModel>
	{
		public IPFilterValidator()
		{
			AddIPFilterRules(p0 => p0.Allow);
			AddIPFilterRules(p0 => p0.Deny);
		}

		void AddIPFilterRules(System.Linq.Expressions.Expression<System.Func<IPFilterModel, System.Collections.Generic.IEnumerable<string>>> expression)
		{
			// Each entry must be non-empty and parse as an IPAddressRange; the custom message
			// covers only the parse check and quotes the entry.
			RuleForEach(expression)
				.NotEmpty()
				.Must(s => IPAddressRange.TryParse(s, out _))
				.WithMessage((p0, p1) => $"IP filter string '{p1}' is not valid. For usage, see documentation.");
		}
	}
}
