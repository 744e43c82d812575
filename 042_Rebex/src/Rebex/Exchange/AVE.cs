/*
 * Maps a token to its ClientAccessTokenTypeType member by exact comparison with the member names.
 * Any other string throws, including a different casing such as "scopedtoken".
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class AVE
	{
		public AVE()
		{
		}
		
		public static ClientAccessTokenTypeType D(string value)
		{
			switch (value) 
			{
				case "CallerIdentity" :
					return ClientAccessTokenTypeType.CallerIdentity;
				case "ExtensionCallback" :
					return ClientAccessTokenTypeType.ExtensionCallback;
				case "ScopedToken" :
					return ClientAccessTokenTypeType.ScopedToken;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", value));
        }
	}
}
