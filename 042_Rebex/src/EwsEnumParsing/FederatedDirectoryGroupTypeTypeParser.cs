/*
 * Maps the literal names None, Private, Secret and Public to FederatedDirectoryGroupTypeType
 * members, with case-sensitive matching.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class FederatedDirectoryGroupTypeTypeParser
	{
		public static FederatedDirectoryGroupTypeType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return FederatedDirectoryGroupTypeType.None;
				case "Private":
					return FederatedDirectoryGroupTypeType.Private;
				case "Secret":
					return FederatedDirectoryGroupTypeType.Secret;
				case "Public":
					return FederatedDirectoryGroupTypeType.Public;
			}
			// Unknown input is not mapped to a fallback member; the caller gets an
			// InvalidOperationException built from the value.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", new object[]
			{
				value
			}));
		}
	}
}
