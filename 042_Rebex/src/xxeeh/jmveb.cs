/*
 * Defines two enums for client extensions, one for their kind and one for their scope, each with
 * its own parser that accepts only exact member names. Both enums have a Default member, but they
 * are separate types with different underlying values, so each parser must be used only for its
 * own enum.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum ClientExtensionTypeType
	{
		Default,

		Private,

		MarketPlace,
	} // end enum ClientExtensionTypeType

	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum ClientExtensionScopeType
	{
		None,

		User,

		Organization,

		/// <summary>
		/// Default is the fourth member here, value 3, while ClientExtensionTypeType.Default is the
		/// first, value 0, so casting one enum to the other by number does not keep Default.
		/// </summary>
		Default,
	} // end enum ClientExtensionScopeType

	internal class ClientExtensionTypeTypeParser
	{
		public static ClientExtensionTypeType Parse(string value)
		{
			switch (value)
			{
				case "Default":
					return ClientExtensionTypeType.Default;
				case "Private":
					return ClientExtensionTypeType.Private;
				case "MarketPlace":
					return ClientExtensionTypeType.MarketPlace;
				// A scope word such as "User" is rejected here, even though
				// ClientExtensionScopeTypeParser accepts it.
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", value));
			}
		}
	}

	internal class ClientExtensionScopeTypeParser
	{
		public static ClientExtensionScopeType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return ClientExtensionScopeType.None;
				case "User":
					return ClientExtensionScopeType.User;
				case "Organization":
					return ClientExtensionScopeType.Organization;
				case "Default":
					return ClientExtensionScopeType.Default;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", value));
			}
		}
	}
}
