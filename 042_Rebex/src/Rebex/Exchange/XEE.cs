/*
 * Parses "CreateNew", "Update" or "UpdateOrCreate" into CreateActionType. Whole-string matching
 * keeps "UpdateOrCreate" from resolving to Update, and any other text throws.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class XEE
	{
		public XEE()
		{
		}
		
		public static CreateActionType D(string value)
		{
			switch (value) 
			{
				case "CreateNew" :
					return CreateActionType.CreateNew;
				case "Update" :
					return CreateActionType.Update;
				case "UpdateOrCreate" :
					return CreateActionType.UpdateOrCreate;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", value));
        }
	}
}
