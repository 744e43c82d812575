/*
 * Maps a string to the ClientAccessTokenTypeType member of the same name by exact, case-sensitive
 * match, and throws InvalidOperationException for any other text.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ClientAccessTokenTypeTypeParser
	{
		public static ClientAccessTokenTypeType Parse(string value)
		{
			switch (value)
			{
				case "CallerIdentity":
					return ClientAccessTokenTypeType.CallerIdentity;
				case "ExtensionCallback":
					return ClientAccessTokenTypeType.ExtensionCallback;
				case "ScopedToken":
					return ClientAccessTokenTypeType.ScopedToken;
			}
			// Null, empty or unlisted input ends up here, and the rejected value is passed into
			// the exception message.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", new object[]
			{
				value
			}));
		}
	}
}
