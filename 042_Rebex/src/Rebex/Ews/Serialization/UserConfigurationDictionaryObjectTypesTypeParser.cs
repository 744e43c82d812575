/*
 * Converts a type name string to the matching UserConfigurationDictionaryObjectTypesType member,
 * covering ten names from "DateTime" to "ByteArray". Unknown names throw
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class UserConfigurationDictionaryObjectTypesTypeParser
    {
        /// <summary>
        /// Only the type tag is parsed, not a value of that type. The accepted names are these
        /// literals, not .NET type names, so "Integer32" is accepted but "Int32" or "System.Int32"
        /// throws. "StringArray" is distinct from "String" because matching is on the whole string.
        /// </summary>
        public static UserConfigurationDictionaryObjectTypesType Parse(string p0) { switch (p0) { case "DateTime": return UserConfigurationDictionaryObjectTypesType.DateTime; case "Boolean": return UserConfigurationDictionaryObjectTypesType.Boolean; case "Byte": return UserConfigurationDictionaryObjectTypesType.Byte; case "String": return UserConfigurationDictionaryObjectTypesType.String; case "Integer32": return UserConfigurationDictionaryObjectTypesType.Integer32; case "UnsignedInteger32": return UserConfigurationDictionaryObjectTypesType.UnsignedInteger32; case "Integer64": return UserConfigurationDictionaryObjectTypesType.Integer64; case "UnsignedInteger64": return UserConfigurationDictionaryObjectTypesType.UnsignedInteger64; case "StringArray": return UserConfigurationDictionaryObjectTypesType.StringArray; case "ByteArray": return UserConfigurationDictionaryObjectTypesType.ByteArray; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'UserConfigurationDictionaryObjectTypesType\'.", p0)); }
    }
}
