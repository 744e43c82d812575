/*
 * Maps a disposal token to DisposalType by exact name. "MoveToDeletedItems" returns that member,
 * while "MoveToDeleted" or "harddelete" fail the whole-string, case-sensitive match and throw.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class MEE
	{
		public MEE()
		{
		}
		
		public static DisposalType D(string value)
		{
			switch (value) 
			{
				case "HardDelete" :
					return DisposalType.HardDelete;
				case "SoftDelete" :
					return DisposalType.SoftDelete;
				case "MoveToDeletedItems" :
					return DisposalType.MoveToDeletedItems;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'DisposalType'.", value));
        }
	}
}
