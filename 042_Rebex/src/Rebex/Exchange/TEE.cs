/*
 * Maps a free/busy view token to the FreeBusyViewType member of the same name by exact,
 * case-sensitive comparison, and throws for anything else.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class TEE
	{
		public TEE()
		{
		}
		
		public static FreeBusyViewType D(string value)
		{
			switch (value) 
			{
				case "None" :
					return FreeBusyViewType.None;
				case "MergedOnly" :
					return FreeBusyViewType.MergedOnly;
				case "FreeBusy" :
					return FreeBusyViewType.FreeBusy;
				// Each label is compared as a whole string, so "FreeBusyMerged" reaches its own
				// case and never stops at the shorter "FreeBusy".
				case "FreeBusyMerged" :
					return FreeBusyViewType.FreeBusyMerged;
				case "Detailed" :
					return FreeBusyViewType.Detailed;
				case "DetailedMerged" :
					return FreeBusyViewType.DetailedMerged;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", value));
        }
	}
}
