/*
 * Turns a dictionary value-type name into UserConfigurationDictionaryObjectTypesType, with one
 * member for each accepted spelling. Ten names are accepted, and any other text raises
 * InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class UserConfigurationDictionaryObjectTypesTypeParser
	{
		public static UserConfigurationDictionaryObjectTypesType Parse(string value)
		{
			switch (value)
			{
			// These names follow their own scheme rather than .NET type names: "Int32" or "bool"
			// are rejected, while "Integer32" and "Boolean" match.
			case "Boolean":
				return UserConfigurationDictionaryObjectTypesType.Boolean;
			case "Byte":
				return UserConfigurationDictionaryObjectTypesType.Byte;
			// "ByteArray" and "StringArray" are separate cases from "Byte" and "String", and each
			// array form is matched as a complete string.
			case "ByteArray":
				return UserConfigurationDictionaryObjectTypesType.ByteArray;
			case "DateTime":
				return UserConfigurationDictionaryObjectTypesType.DateTime;
			case "Integer32":
				return UserConfigurationDictionaryObjectTypesType.Integer32;
			case "Integer64":
				return UserConfigurationDictionaryObjectTypesType.Integer64;
			case "String":
				return UserConfigurationDictionaryObjectTypesType.String;
			case "StringArray":
				return UserConfigurationDictionaryObjectTypesType.StringArray;
			case "UnsignedInteger32":
				return UserConfigurationDictionaryObjectTypesType.UnsignedInteger32;
			case "UnsignedInteger64":
				return UserConfigurationDictionaryObjectTypesType.UnsignedInteger64;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationDictionaryObjectTypesType'.", value));
		}
	}
}
