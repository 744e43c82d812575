/*
 * Maps "None", "Private", "Secret" or "Public" to the ModernGroupTypeType member of the same name
 * by case-sensitive comparison. Any other string, null included, throws rather than returning
 * None.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class QEE
	{
		public QEE()
		{
		}
		
		public static ModernGroupTypeType D(string value)
		{
			switch (value) 
			{
				case "None" :
					return ModernGroupTypeType.None;
				case "Private" :
					return ModernGroupTypeType.Private;
				case "Secret" :
					return ModernGroupTypeType.Secret;
				case "Public" :
					return ModernGroupTypeType.Public;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", value));
        }
	}
}
