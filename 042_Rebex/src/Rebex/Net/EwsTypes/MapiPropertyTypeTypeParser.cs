/*
 * Maps a MAPI property type name to the MapiPropertyTypeType member with the same spelling and
 * accepts twenty-seven names: fifteen scalar type names, plus a name ending in "Array" for twelve
 * of them, while Boolean, Error and Null have no array form.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// MapiPropertyTypeType
	internal class MapiPropertyTypeTypeParser
	{
		public static MapiPropertyTypeType Parse(string value)
		{
			// Each case is a whole-string, case-sensitive match, so "String" and "StringArray"
			// never collide, and "string" or "Clsid" is rejected.
			switch (value)
			{
				case "ApplicationTime":
					return MapiPropertyTypeType.ApplicationTime;
				case "ApplicationTimeArray":
					return MapiPropertyTypeType.ApplicationTimeArray;
				case "Binary":
					return MapiPropertyTypeType.Binary;
				case "BinaryArray":
					return MapiPropertyTypeType.BinaryArray;
				case "Boolean":
					return MapiPropertyTypeType.Boolean;
				case "CLSID":
					return MapiPropertyTypeType.CLSID;
				case "CLSIDArray":
					return MapiPropertyTypeType.CLSIDArray;
				case "Currency":
					return MapiPropertyTypeType.Currency;
				case "CurrencyArray":
					return MapiPropertyTypeType.CurrencyArray;
				case "Double":
					return MapiPropertyTypeType.Double;
				case "DoubleArray":
					return MapiPropertyTypeType.DoubleArray;
				// "Error" and "Null" are ordinary accepted type names here that return members;
				// they do not signal a failure from this method.
				case "Error":
					return MapiPropertyTypeType.Error;
				case "Float":
					return MapiPropertyTypeType.Float;
				case "FloatArray":
					return MapiPropertyTypeType.FloatArray;
				case "Integer":
					return MapiPropertyTypeType.Integer;
				case "IntegerArray":
					return MapiPropertyTypeType.IntegerArray;
				case "Long":
					return MapiPropertyTypeType.Long;
				case "LongArray":
					return MapiPropertyTypeType.LongArray;
				case "Null":
					return MapiPropertyTypeType.Null;
				case "Object":
					return MapiPropertyTypeType.Object;
				case "ObjectArray":
					return MapiPropertyTypeType.ObjectArray;
				case "Short":
					return MapiPropertyTypeType.Short;
				case "ShortArray":
					return MapiPropertyTypeType.ShortArray;
				case "SystemTime":
					return MapiPropertyTypeType.SystemTime;
				case "SystemTimeArray":
					return MapiPropertyTypeType.SystemTimeArray;
				case "String":
					return MapiPropertyTypeType.String;
				case "StringArray":
					return MapiPropertyTypeType.StringArray;
			}
			// Unlisted names and null end here with an exception that names the rejected value.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MapiPropertyTypeType'.", value));
		}
	}
}
