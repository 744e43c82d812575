/*
 * Defines twenty-seven MAPI property type names and converts each to the XML text that names it,
 * which equals the member name. Twelve scalar types have a paired Array member, written as the
 * scalar name plus "Array". Boolean, Error and Null have no array form. Write sends the text to an
 * XmlWriter and ToXmlString returns it. Both are plain switches that throw
 * ArgumentOutOfRangeException for unnamed values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Members are numbered 0 to 26 in declaration order, each Array form right after its scalar,
	/// and ApplicationTime is the default. Inserting a member mid-list renumbers those after it but
	/// leaves the written text unchanged.
	/// </summary>
	public enum MapiPropertyTypeType {
		ApplicationTime,
		ApplicationTimeArray,
		Binary,
		BinaryArray,
		Boolean,
		CLSID,
		CLSIDArray,
		Currency,
		CurrencyArray,
		Double,
		DoubleArray,
		Error,
		Float,
		FloatArray,
		Integer,
		IntegerArray,
		Long,
		LongArray,
		Null,
		Object,
		ObjectArray,
		Short,
		ShortArray,
		SystemTime,
		SystemTimeArray,
		String,
		StringArray,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Uses the enum's names verbatim, so the text for a member can be read off its identifier. The
	/// literals are still independent strings that must be edited by hand.
	/// </summary>
	internal class MapiPropertyTypeTypeSerializer {
		public MapiPropertyTypeTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, MapiPropertyTypeType value) {
			switch (value) {
				case MapiPropertyTypeType.ApplicationTime: {
					writer.WriteValue("ApplicationTime");
					break;
				}
				case MapiPropertyTypeType.ApplicationTimeArray: {
					writer.WriteValue("ApplicationTimeArray");
					break;
				}
				case MapiPropertyTypeType.Binary: {
					writer.WriteValue("Binary");
					break;
				}
				case MapiPropertyTypeType.BinaryArray: {
					writer.WriteValue("BinaryArray");
					break;
				}
				// Boolean has no array counterpart in this set, so a boolean array cannot be named
				// through this type.
				case MapiPropertyTypeType.Boolean: {
					writer.WriteValue("Boolean");
					break;
				}
				// CLSID keeps its all-capital spelling in the output exactly as written here.
				case MapiPropertyTypeType.CLSID: {
					writer.WriteValue("CLSID");
					break;
				}
				case MapiPropertyTypeType.CLSIDArray: {
					writer.WriteValue("CLSIDArray");
					break;
				}
				case MapiPropertyTypeType.Currency: {
					writer.WriteValue("Currency");
					break;
				}
				case MapiPropertyTypeType.CurrencyArray: {
					writer.WriteValue("CurrencyArray");
					break;
				}
				case MapiPropertyTypeType.Double: {
					writer.WriteValue("Double");
					break;
				}
				case MapiPropertyTypeType.DoubleArray: {
					writer.WriteValue("DoubleArray");
					break;
				}
				// Error and Null are ordinary members here, written as the words "Error" and
				// "Null". They do not signal a failed write or an absent value to this serializer.
				case MapiPropertyTypeType.Error: {
					writer.WriteValue("Error");
					break;
				}
				case MapiPropertyTypeType.Float: {
					writer.WriteValue("Float");
					break;
				}
				case MapiPropertyTypeType.FloatArray: {
					writer.WriteValue("FloatArray");
					break;
				}
				case MapiPropertyTypeType.Integer: {
					writer.WriteValue("Integer");
					break;
				}
				case MapiPropertyTypeType.IntegerArray: {
					writer.WriteValue("IntegerArray");
					break;
				}
				case MapiPropertyTypeType.Long: {
					writer.WriteValue("Long");
					break;
				}
				case MapiPropertyTypeType.LongArray: {
					writer.WriteValue("LongArray");
					break;
				}
				case MapiPropertyTypeType.Null: {
					writer.WriteValue("Null");
					break;
				}
				case MapiPropertyTypeType.Object: {
					writer.WriteValue("Object");
					break;
				}
				case MapiPropertyTypeType.ObjectArray: {
					writer.WriteValue("ObjectArray");
					break;
				}
				case MapiPropertyTypeType.Short: {
					writer.WriteValue("Short");
					break;
				}
				case MapiPropertyTypeType.ShortArray: {
					writer.WriteValue("ShortArray");
					break;
				}
				case MapiPropertyTypeType.SystemTime: {
					writer.WriteValue("SystemTime");
					break;
				}
				case MapiPropertyTypeType.SystemTimeArray: {
					writer.WriteValue("SystemTimeArray");
					break;
				}
				case MapiPropertyTypeType.String: {
					writer.WriteValue("String");
					break;
				}
				case MapiPropertyTypeType.StringArray: {
					writer.WriteValue("StringArray");
					break;
				}
				// With 27 members numbered 0 to 26, a cast such as (MapiPropertyTypeType)27 or
				// (MapiPropertyTypeType)-1 ends here and throws with that number in the message.
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		/// <summary>
		/// Returns the same text as Write for each member; for example,
		/// ToXmlString(MapiPropertyTypeType.CLSIDArray) gives "CLSIDArray".
		/// </summary>
		public static string ToXmlString(MapiPropertyTypeType value) {
			switch (value) {
				case MapiPropertyTypeType.ApplicationTime: {
					return "ApplicationTime";
				}
				case MapiPropertyTypeType.ApplicationTimeArray: {
					return "ApplicationTimeArray";
				}
				case MapiPropertyTypeType.Binary: {
					return "Binary";
				}
				case MapiPropertyTypeType.BinaryArray: {
					return "BinaryArray";
				}
				case MapiPropertyTypeType.Boolean: {
					return "Boolean";
				}
				case MapiPropertyTypeType.CLSID: {
					return "CLSID";
				}
				case MapiPropertyTypeType.CLSIDArray: {
					return "CLSIDArray";
				}
				case MapiPropertyTypeType.Currency: {
					return "Currency";
				}
				case MapiPropertyTypeType.CurrencyArray: {
					return "CurrencyArray";
				}
				case MapiPropertyTypeType.Double: {
					return "Double";
				}
				case MapiPropertyTypeType.DoubleArray: {
					return "DoubleArray";
				}
				case MapiPropertyTypeType.Error: {
					return "Error";
				}
				case MapiPropertyTypeType.Float: {
					return "Float";
				}
				case MapiPropertyTypeType.FloatArray: {
					return "FloatArray";
				}
				case MapiPropertyTypeType.Integer: {
					return "Integer";
				}
				case MapiPropertyTypeType.IntegerArray: {
					return "IntegerArray";
				}
				case MapiPropertyTypeType.Long: {
					return "Long";
				}
				case MapiPropertyTypeType.LongArray: {
					return "LongArray";
				}
				case MapiPropertyTypeType.Null: {
					return "Null";
				}
				case MapiPropertyTypeType.Object: {
					return "Object";
				}
				case MapiPropertyTypeType.ObjectArray: {
					return "ObjectArray";
				}
				case MapiPropertyTypeType.Short: {
					return "Short";
				}
				case MapiPropertyTypeType.ShortArray: {
					return "ShortArray";
				}
				case MapiPropertyTypeType.SystemTime: {
					return "SystemTime";
				}
				case MapiPropertyTypeType.SystemTimeArray: {
					return "SystemTimeArray";
				}
				case MapiPropertyTypeType.String: {
					return "String";
				}
				case MapiPropertyTypeType.StringArray: {
					return "StringArray";
				}
				// Same range check as Write: only the 27 named values produce text.
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
