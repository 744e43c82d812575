/*
 * Turns "Shallow" or "Deep" into the matching SearchFolderTraversalType and throws for any other
 * string.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class SearchFolderTraversalTypeParser {
		
		public static SearchFolderTraversalType Parse(string value) {
			switch (value) {
				case "Shallow":
					return SearchFolderTraversalType.Shallow;
				case "Deep":
					return SearchFolderTraversalType.Deep;
			}
			// The message names both the rejected text and the target enum type.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SearchFolderTraversalType'.", value));
		}
	}
}
