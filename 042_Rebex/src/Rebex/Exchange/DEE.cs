/*
 * Maps an action token to a SetClientExtensionActionIdType member through a string switch that has
 * no default branch.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class DEE
	{
		public DEE()
		{
		}
		
		public static SetClientExtensionActionIdType D(string value)
		{
			switch (value) 
			{
				case "Install" :
					return SetClientExtensionActionIdType.Install;
				case "Uninstall" :
					return SetClientExtensionActionIdType.Uninstall;
				case "Configure" :
					return SetClientExtensionActionIdType.Configure;
			}
            // Unknown, differently cased or null input reaches here; padded text such as "
            // Install" is not trimmed and fails too.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", value));
        }
	}
}
