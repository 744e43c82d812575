/*
 * Parses a location-source string into one of six LocationSourceType members by exact,
 * case-sensitive match.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class LocationSourceTypeParser
	{
		public static LocationSourceType Parse(string p0)
		{
			switch (p0)
			{
				// "None" is an accepted value, but null, "" or "none" fall through to the
				// exception instead of mapping here.
				case "None":
					return LocationSourceType.None;
				case "LocationServices":
					return LocationSourceType.LocationServices;
				case "PhonebookServices":
					return LocationSourceType.PhonebookServices;
				case "Device":
					return LocationSourceType.Device;
				case "Contact":
					return LocationSourceType.Contact;
				case "Resource":
					return LocationSourceType.Resource;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", p0));
			}
		}
	}
}
