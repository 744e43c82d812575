/*
 * Maps the two bcpia members to StatisticsOnly or PreviewOnly, either as XmlWriter text content or
 * as a returned string, with matching switches in both methods.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class SearchResultTypeSerializer
	{
		public static void Write(XmlWriter xmlWriter, bcpia value)
		{
			switch (value) {
			case bcpia.xhwaj:
				xmlWriter.WriteValue("StatisticsOnly");
				break;
			case bcpia.cvfdi:
				xmlWriter.WriteValue("PreviewOnly");
				break;
			// Any value other than these two members, such as one cast from an integer, throws
			// before anything is written.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		public static string ToXmlString(bcpia value)
		{
			switch (value) {
			case bcpia.xhwaj:
				return "StatisticsOnly";
			case bcpia.cvfdi:
				return "PreviewOnly";
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
