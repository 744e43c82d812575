/*
 * Converts the exact name of a user-configuration dictionary value type into the matching fambv
 * member. Any string outside the ten accepted ones throws.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class UserConfigurationDictionaryObjectTypesTypeParser {
		public static fambv Parse(string value) {
			// Scalar and array names are separate cases, so Parse("String") returns fambv.bbexk
			// while Parse("StringArray") returns fambv.qqusw.
			switch (value) {
				case "DateTime":
					return fambv.wedea;
				case "Boolean":
					return fambv.skuue;
				case "Byte":
					return fambv.yghkh;
				case "String":
					return fambv.bbexk;
				case "Integer32":
					return fambv.qbjah;
				case "UnsignedInteger32":
					return fambv.ynwhf;
				case "Integer64":
					return fambv.zviqu;
				case "UnsignedInteger64":
					return fambv.rlvzn;
				case "StringArray":
					return fambv.qqusw;
				case "ByteArray":
					return fambv.fzfnq;
				default:
					// The full string is compared case-sensitively, with no prefix matching, so
					// "Int32" or "integer32" throw here.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'UserConfigurationDictionaryObjectTypesType'.", value));
			}
		}
	}
}
