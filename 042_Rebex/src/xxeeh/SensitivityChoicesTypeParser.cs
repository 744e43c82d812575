/*
 * Converts the exact text of a sensitivity value into the matching
 * Rebex.Exchange.SensitivityChoicesType member, and throws for any other text.
 */
using System;

namespace xxeeh
{
	internal class SensitivityChoicesTypeParser
	{
		public static Rebex.Exchange.SensitivityChoicesType Parse(string value)
		{
			switch (value)
			{
				case "Normal":
					return Rebex.Exchange.SensitivityChoicesType.Normal;
				case "Personal":
					return Rebex.Exchange.SensitivityChoicesType.Personal;
				case "Private":
					return Rebex.Exchange.SensitivityChoicesType.Private;
				case "Confidential":
					return Rebex.Exchange.SensitivityChoicesType.Confidential;
				// Null, empty or differently cased text such as "normal" ends up here, because a
				// C# string switch compares exactly.
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", value));
			}
		}
	}
}
