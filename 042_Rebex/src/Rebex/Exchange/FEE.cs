/*
 * Converts a conversation-action token into ConversationActionTypeType by exact comparison with
 * each of the nine member names. It throws InvalidOperationException when nothing matches.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class FEE
	{
		public FEE()
		{
		}
		
		public static ConversationActionTypeType D(string value)
		{
			switch (value) 
			{
				// The labels equal the member names verbatim, so a new enum member can only be
				// parsed once a matching case is added here.
				case "AlwaysCategorize" :
					return ConversationActionTypeType.AlwaysCategorize;
				case "AlwaysDelete" :
					return ConversationActionTypeType.AlwaysDelete;
				// The switch compares the whole string, so "AlwaysMove" selects its own case and
				// never the shorter "Move".
				case "AlwaysMove" :
					return ConversationActionTypeType.AlwaysMove;
				case "Delete" :
					return ConversationActionTypeType.Delete;
				case "Move" :
					return ConversationActionTypeType.Move;
				case "Copy" :
					return ConversationActionTypeType.Copy;
				case "SetReadState" :
					return ConversationActionTypeType.SetReadState;
				case "SetRetentionPolicy" :
					return ConversationActionTypeType.SetRetentionPolicy;
				case "Flag" :
					return ConversationActionTypeType.Flag;
			}
            // Covers null as well, because a null string matches no case.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", value));
        }
	}
}
