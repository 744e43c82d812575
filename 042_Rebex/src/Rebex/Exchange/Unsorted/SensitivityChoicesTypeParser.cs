/*
 * Converts "Normal", "Personal", "Private" or "Confidential" into SensitivityChoicesType by exact,
 * case-sensitive match, and anything else throws.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class SensitivityChoicesTypeParser
	{
		/// <summary>
		/// The fully qualified return type binds to Rebex.Exchange.SensitivityChoicesType
		/// regardless of any same-named type reachable from this namespace.
		/// </summary>
		public static Rebex.Exchange.SensitivityChoicesType Parse(string p0)
		{
			switch (p0)
			{
				case "Normal":
					return Rebex.Exchange.SensitivityChoicesType.Normal;
				case "Personal":
					return Rebex.Exchange.SensitivityChoicesType.Personal;
				case "Private":
					return Rebex.Exchange.SensitivityChoicesType.Private;
				case "Confidential":
					return Rebex.Exchange.SensitivityChoicesType.Confidential;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", p0));
			}
		}
	}
}
