/*
 * Translates each of twenty-seven cxybo values into a type name, writing it as XmlWriter text or
 * returning it. The names come in twelve scalar/array pairs, such as Binary and BinaryArray.
 * Boolean, Error and Null stand alone with no Array form. The cxybo member names do not follow
 * that pairing, so an array name cannot be derived by appending Array to a scalar's mapping; each
 * value needs its own case. Write and ToXmlString hold the same table in the same order and must
 * be kept identical. Unlisted values throw ArgumentOutOfRangeException.
 */
using System.Xml;

namespace sfpmj
{
	internal class MapiPropertyTypeSerializer
	{
		/// <summary>
		/// Writes the type name with WriteValue at the writer's current position, so the enclosing
		/// element or attribute must already be open. For example, cxybo.mapux writes IntegerArray
		/// and cxybo.zoxfc writes Integer. An unmatched value throws before any output.
		/// </summary>
		public static void Write(XmlWriter writer, cxybo value)
		{
			switch (value)
			{

				case cxybo.yyizo:
				{
					writer.WriteValue("ApplicationTime");
					break;
				}

				case cxybo.phosi:
				{
					writer.WriteValue("ApplicationTimeArray");
					break;
				}

				case cxybo.ffjve:
				{
					writer.WriteValue("Binary");
					break;
				}

				case cxybo.ureaq:
				{
					writer.WriteValue("BinaryArray");
					break;
				}

				case cxybo.iberx:
				{
					// Boolean has no array counterpart in this table, unlike its neighbours.
					writer.WriteValue("Boolean");
					break;
				}

				case cxybo.gtpzr:
				{
					writer.WriteValue("CLSID");
					break;
				}

				case cxybo.cthqc:
				{
					writer.WriteValue("CLSIDArray");
					break;
				}

				case cxybo.ibhkh:
				{
					writer.WriteValue("Currency");
					break;
				}

				case cxybo.yodzk:
				{
					writer.WriteValue("CurrencyArray");
					break;
				}

				case cxybo.cdlri:
				{
					writer.WriteValue("Double");
					break;
				}

				case cxybo.lovzu:
				{
					writer.WriteValue("DoubleArray");
					break;
				}

				case cxybo.kqazb:
				{
					// Error is likewise single, with no ErrorArray entry.
					writer.WriteValue("Error");
					break;
				}

				case cxybo.zrffa:
				{
					writer.WriteValue("Float");
					break;
				}

				case cxybo.qhkwv:
				{
					writer.WriteValue("FloatArray");
					break;
				}

				case cxybo.zoxfc:
				{
					writer.WriteValue("Integer");
					break;
				}

				case cxybo.mapux:
				{
					writer.WriteValue("IntegerArray");
					break;
				}

				case cxybo.huggy:
				{
					writer.WriteValue("Long");
					break;
				}

				case cxybo.qttow:
				{
					writer.WriteValue("LongArray");
					break;
				}

				case cxybo.dtntz:
				{
					// Null is written as the four-letter word Null, as ordinary text. It does not
					// produce an empty value or omit the content.
					writer.WriteValue("Null");
					break;
				}

				case cxybo.itesl:
				{
					writer.WriteValue("Object");
					break;
				}

				case cxybo.ssqqc:
				{
					writer.WriteValue("ObjectArray");
					break;
				}

				case cxybo.gpgvh:
				{
					writer.WriteValue("Short");
					break;
				}

				case cxybo.esqse:
				{
					writer.WriteValue("ShortArray");
					break;
				}

				case cxybo.xsbej:
				{
					writer.WriteValue("SystemTime");
					break;
				}

				case cxybo.ykglt:
				{
					writer.WriteValue("SystemTimeArray");
					break;
				}

				case cxybo.kljus:
				{
					writer.WriteValue("String");
					break;
				}

				case cxybo.aybgx:
				{
					writer.WriteValue("StringArray");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns the same name Write would emit. For example, cxybo.ykglt gives SystemTimeArray
		/// and cxybo.gtpzr gives CLSID, written in capitals as the literal shows.
		/// </summary>
		public static string ToXmlString(cxybo value)
		{
			switch (value)
			{

				case cxybo.yyizo:
				{
					return ("ApplicationTime");
				}

				case cxybo.phosi:
				{
					return ("ApplicationTimeArray");
				}

				case cxybo.ffjve:
				{
					return ("Binary");
				}

				case cxybo.ureaq:
				{
					return ("BinaryArray");
				}

				case cxybo.iberx:
				{
					return ("Boolean");
				}

				case cxybo.gtpzr:
				{
					return ("CLSID");
				}

				case cxybo.cthqc:
				{
					return ("CLSIDArray");
				}

				case cxybo.ibhkh:
				{
					return ("Currency");
				}

				case cxybo.yodzk:
				{
					return ("CurrencyArray");
				}

				case cxybo.cdlri:
				{
					return ("Double");
				}

				case cxybo.lovzu:
				{
					return ("DoubleArray");
				}

				case cxybo.kqazb:
				{
					return ("Error");
				}

				case cxybo.zrffa:
				{
					return ("Float");
				}

				case cxybo.qhkwv:
				{
					return ("FloatArray");
				}

				case cxybo.zoxfc:
				{
					return ("Integer");
				}

				case cxybo.mapux:
				{
					return ("IntegerArray");
				}

				case cxybo.huggy:
				{
					return ("Long");
				}

				case cxybo.qttow:
				{
					return ("LongArray");
				}

				case cxybo.dtntz:
				{
					return ("Null");
				}

				case cxybo.itesl:
				{
					return ("Object");
				}

				case cxybo.ssqqc:
				{
					return ("ObjectArray");
				}

				case cxybo.gpgvh:
				{
					return ("Short");
				}

				case cxybo.esqse:
				{
					return ("ShortArray");
				}

				case cxybo.xsbej:
				{
					return ("SystemTime");
				}

				case cxybo.ykglt:
				{
					return ("SystemTimeArray");
				}

				case cxybo.kljus:
				{
					return ("String");
				}

				case cxybo.aybgx:
				{
					return ("StringArray");
				}

				default:
				{
					// Reached for any cxybo value outside the twenty-seven cases. The message is
					// built by njxjd.gdgwo from the pattern and the value.
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
