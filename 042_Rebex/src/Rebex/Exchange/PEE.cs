/*
 * Accepts only the exact string "ConversationTopic", returning
 * StandardGroupByType.ConversationTopic. Every other input, null included, throws
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class PEE
	{
		public PEE()
		{
		}
		
		public static StandardGroupByType D(string value)
		{
			switch (value) 
			{
				case "ConversationTopic" :
					return StandardGroupByType.ConversationTopic;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", value));
        }
	}
}
