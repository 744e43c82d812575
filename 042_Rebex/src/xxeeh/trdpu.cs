/*
 * Declares where a location came from and to whom a client extension is provided, each with a
 * parser from exact member names to the enum. The parsers look up values by name, so their case
 * order need not match the declaration order. Every member must still appear as a case, or its
 * name cannot be read back.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum LocationSourceType
	{
		None,

		PhonebookServices,

		LocationServices,

		Device,

		Contact,

		Resource,
	} // end enum LocationSourceType

	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum ClientExtensionProvidedToType
	{
		Everyone,

		SpecificUsers,
	} // end enum ClientExtensionProvidedToType

	internal class LocationSourceTypeParser
	{
		public static LocationSourceType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return LocationSourceType.None;
				// LocationServices is tested before PhonebookServices here, the reverse of the
				// declaration order. The result is the same, because string cases are distinct and
				// the returned member sets the value: PhonebookServices is 1 and LocationServices
				// is 2.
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
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", value));
			}
		}
	}

	internal class ClientExtensionProvidedToTypeParser
	{
		public static ClientExtensionProvidedToType Parse(string value)
		{
			switch (value)
			{
				case "Everyone":
					return ClientExtensionProvidedToType.Everyone;
				case "SpecificUsers":
					return ClientExtensionProvidedToType.SpecificUsers;
				// Only "Everyone" and "SpecificUsers" succeed; any other text, including null,
				// throws.
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", value));
			}
		}
	}
}
