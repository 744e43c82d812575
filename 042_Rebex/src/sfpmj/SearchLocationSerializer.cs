/*
 * Turns the three jhrrj members into the tokens PrimaryOnly, ArchiveOnly and All, written through
 * an XmlWriter or returned as a string; the two switches share one table.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class SearchLocationSerializer
	{
		public static void Write(XmlWriter xmlWriter, jhrrj value)
		{
			switch (value) {
			case jhrrj.zewzc:
				xmlWriter.WriteValue("PrimaryOnly");
				break;
			case jhrrj.zivyg:
				xmlWriter.WriteValue("ArchiveOnly");
				break;
			case jhrrj.cdqjr:
				xmlWriter.WriteValue("All");
				break;
			// Any other value, such as an integer cast to jhrrj, throws before writing, so no
			// partial output is emitted.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		public static string ToXmlString(jhrrj value)
		{
			switch (value) {
			case jhrrj.zewzc:
				return "PrimaryOnly";
			case jhrrj.zivyg:
				return "ArchiveOnly";
			case jhrrj.cdqjr:
				return "All";
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
