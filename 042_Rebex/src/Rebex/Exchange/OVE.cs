/*
 * Converts a group-type token into FederatedDirectoryGroupTypeType by exact name match over four
 * labels. "None" is an ordinary case here, not a default, so null or unknown text throws instead
 * of mapping to it.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class OVE
	{
		public OVE()
		{
		}
		
		public static FederatedDirectoryGroupTypeType D(string value)
		{
			switch (value) 
			{
				case "None" :
					return FederatedDirectoryGroupTypeType.None;
				case "Private" :
					return FederatedDirectoryGroupTypeType.Private;
				case "Secret" :
					return FederatedDirectoryGroupTypeType.Secret;
				case "Public" :
					return FederatedDirectoryGroupTypeType.Public;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", value));
        }
	}
}
