/*
 * Converts an exact group-type name ("None", "Private", "Secret" or "Public") to
 * FederatedDirectoryGroupTypeType.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class FederatedDirectoryGroupTypeTypeParser {
		
		public static FederatedDirectoryGroupTypeType Parse(string value) {
			// The match is ordinal and case-sensitive: "public" is rejected, so callers must pass
			// the name spelled exactly as in the case labels.
			switch (value) {
				case "None":
					return FederatedDirectoryGroupTypeType.None;
				case "Private":
					return FederatedDirectoryGroupTypeType.Private;
				case "Secret":
					return FederatedDirectoryGroupTypeType.Secret;
				case "Public":
					return FederatedDirectoryGroupTypeType.Public;
			}
			// Null or empty input also lands on this throw.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", value));
		}
	}
}
