/*
 * Turns an exact enum name string into the matching ClientAccessTokenTypeType value, and throws
 * for anything else.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ClientAccessTokenTypeTypeParser {
		
		/// <summary>
		/// Matching is ordinal and case-sensitive, so "callerIdentity", or "ScopedToken" with a
		/// leading space, matches no case.
		/// </summary>
		public static ClientAccessTokenTypeType Parse(string value) {
			switch (value) {
				case "CallerIdentity":
					return ClientAccessTokenTypeType.CallerIdentity;
				case "ExtensionCallback":
					return ClientAccessTokenTypeType.ExtensionCallback;
				case "ScopedToken":
					return ClientAccessTokenTypeType.ScopedToken;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", value));
		}
	}
}
