// ReSharper disable once CheckNamespace
namespace Rebex.CmdParse
{
	using System;
	using System.Linq;

	public class BooleanConverter : ConverterAttribute {
		/// <summary>
		/// A new array is built on every access, so callers may change the result without affecting
		/// later calls.
		/// </summary>
		public static string[] ReservedLower => new[] { "false", "0", "off", "no", "disable", "disabled" };

		/// <summary>
		/// Truthy words are checked first, both lists ignore case, and anything else fails. For
		/// example "YES" gives true, "Off" gives false and "maybe" gives a ConversionResultFailed.
		/// </summary>
		public override ConversionResult Convert(string input) {
			if (TruthyValues.Contains(input, StringComparer.OrdinalIgnoreCase))
				return new ConversionResultOk(true);

			if (ReservedLower.Contains(input, StringComparer.OrdinalIgnoreCase))
				return new ConversionResultOk(false);

			return new ConversionResultFailed($"Invalid boolean value '{input}'.");
		}

		public static readonly string[] TruthyValues = new[] { "true", "1", "on", "yes", "enable", "enabled" };
	}
}
