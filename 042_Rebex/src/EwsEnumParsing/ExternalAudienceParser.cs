/*
 * Parses the three ExternalAudience names, None, Known and All, by exact string match. Any other
 * text, including null, raises InvalidOperationException that names the bad value.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ExternalAudienceParser
	{
		public static ExternalAudience Parse(string value)
		{
			switch (value)
			{
				case "None":
					return ExternalAudience.None;
				case "Known":
					return ExternalAudience.Known;
				case "All":
					return ExternalAudience.All;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", new object[]
			{
				value
			}));
		}
	}
}
