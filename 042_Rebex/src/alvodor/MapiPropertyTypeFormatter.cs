/*
 * Maps the 27 noyhf members to type names, which Write puts into XML and ToText returns. Twelve
 * names come as a scalar and Array pair, such as Binary and BinaryArray, while Boolean, Error and
 * Null have no Array form. Both switches repeat the same 27 pairs, so a member added to one must
 * be added to the other, or Write and ToText disagree and one of them throws.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class MapiPropertyTypeFormatter
	{
		/// <summary>
		/// Emits the name as text on the writer's current node; noyhf.qoetd, for instance, writes
		/// Long.
		/// </summary>
		public static void Write(XmlWriter xw, noyhf value)
		{
			switch (value)
			{
				case noyhf.hmswl:
					xw.WriteValue("ApplicationTime");
					break;
				case noyhf.tipfu:
					xw.WriteValue("ApplicationTimeArray");
					break;
				case noyhf.cbotu:
					xw.WriteValue("Binary");
					break;
				case noyhf.ymcud:
					xw.WriteValue("BinaryArray");
					break;
				case noyhf.mponc:
					xw.WriteValue("Boolean");
					break;
				case noyhf.nksiw:
					// This name is written all in capitals, here and in its Array form, unlike the
					// mixed-case names around it.
					xw.WriteValue("CLSID");
					break;
				case noyhf.zuylb:
					xw.WriteValue("CLSIDArray");
					break;
				case noyhf.odtjm:
					xw.WriteValue("Currency");
					break;
				case noyhf.mhvui:
					xw.WriteValue("CurrencyArray");
					break;
				case noyhf.hhiii:
					xw.WriteValue("Double");
					break;
				case noyhf.ipprl:
					xw.WriteValue("DoubleArray");
					break;
				case noyhf.gxgjx:
					xw.WriteValue("Error");
					break;
				case noyhf.ozimr:
					xw.WriteValue("Float");
					break;
				case noyhf.xdxig:
					xw.WriteValue("FloatArray");
					break;
				case noyhf.bjniw:
					xw.WriteValue("Integer");
					break;
				case noyhf.aoetk:
					xw.WriteValue("IntegerArray");
					break;
				case noyhf.qoetd:
					xw.WriteValue("Long");
					break;
				case noyhf.jqtax:
					xw.WriteValue("LongArray");
					break;
				case noyhf.prsds:
					// Null is a member in its own right with a text value, not a missing value, so
					// the writer still receives the four-letter string.
					xw.WriteValue("Null");
					break;
				case noyhf.tqnto:
					xw.WriteValue("Object");
					break;
				case noyhf.nbngx:
					xw.WriteValue("ObjectArray");
					break;
				case noyhf.mbxux:
					xw.WriteValue("Short");
					break;
				case noyhf.lftsm:
					xw.WriteValue("ShortArray");
					break;
				case noyhf.qgghk:
					xw.WriteValue("SystemTime");
					break;
				case noyhf.anevu:
					xw.WriteValue("SystemTimeArray");
					break;
				case noyhf.vjqpl:
					xw.WriteValue("String");
					break;
				case noyhf.etebu:
					xw.WriteValue("StringArray");
					break;
				default:
					// Reached by any noyhf value not among the 27 cases; the exception names the
					// parameter value.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same text Write emits, so a caller can use the name inside a larger string
		/// or compare it without an XmlWriter.
		/// </summary>
		public static string ToText(noyhf value)
		{
			switch (value)
			{
				case noyhf.hmswl:
					return "ApplicationTime";
				case noyhf.tipfu:
					return "ApplicationTimeArray";
				case noyhf.cbotu:
					return "Binary";
				case noyhf.ymcud:
					return "BinaryArray";
				case noyhf.mponc:
					return "Boolean";
				case noyhf.nksiw:
					return "CLSID";
				case noyhf.zuylb:
					return "CLSIDArray";
				case noyhf.odtjm:
					return "Currency";
				case noyhf.mhvui:
					return "CurrencyArray";
				case noyhf.hhiii:
					return "Double";
				case noyhf.ipprl:
					return "DoubleArray";
				case noyhf.gxgjx:
					return "Error";
				case noyhf.ozimr:
					return "Float";
				case noyhf.xdxig:
					return "FloatArray";
				case noyhf.bjniw:
					return "Integer";
				case noyhf.aoetk:
					return "IntegerArray";
				case noyhf.qoetd:
					return "Long";
				case noyhf.jqtax:
					return "LongArray";
				case noyhf.prsds:
					return "Null";
				case noyhf.tqnto:
					return "Object";
				case noyhf.nbngx:
					return "ObjectArray";
				case noyhf.mbxux:
					return "Short";
				case noyhf.lftsm:
					return "ShortArray";
				case noyhf.qgghk:
					return "SystemTime";
				case noyhf.anevu:
					return "SystemTimeArray";
				case noyhf.vjqpl:
					return "String";
				case noyhf.etebu:
					return "StringArray";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
