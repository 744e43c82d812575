/*
 * Converts one of five exact strings to its ConnectionFailureCauseType member. Matching is
 * case-sensitive and the input is not trimmed, so "none" or " None" falls through to the
 * exception.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ConnectionFailureCauseTypeParser
	{
		public static ConnectionFailureCauseType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return ConnectionFailureCauseType.None;
				case "UserBusy":
					return ConnectionFailureCauseType.UserBusy;
				case "NoAnswer":
					return ConnectionFailureCauseType.NoAnswer;
				case "Unavailable":
					return ConnectionFailureCauseType.Unavailable;
				case "Other":
					return ConnectionFailureCauseType.Other;
			}
			// Unmatched input, including null, ends up here instead of falling back to None.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ConnectionFailureCauseType'.", new object[]
			{
				value
			}));
		}
	}
}
