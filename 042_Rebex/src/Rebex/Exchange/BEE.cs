/*
 * Converts "Delete" or "Archive" to the matching RetentionType member. Every other input, null
 * included, ends in an InvalidOperationException that names that input.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class BEE
	{
		public BEE()
		{
		}
		
		public static RetentionType D(string value)
		{
			switch (value) 
			{
				case "Delete" :
					return RetentionType.Delete;
				case "Archive" :
					return RetentionType.Archive;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'RetentionType'.", value));
        }
	}
}
