/*
 * Converts the five qqqiw members to their XML tokens, writing the token as text into whatever
 * element or attribute the caller's XmlWriter is positioned in, or returning it as a string. The
 * two switches share one mapping and must change together.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class HoldStatusSerializer
	{
		public static void Write(XmlWriter xmlWriter, qqqiw value)
		{
			switch (value) {
			case qqqiw.greki:
				xmlWriter.WriteValue("NotOnHold");
				break;
			case qqqiw.ajipf:
				xmlWriter.WriteValue("Pending");
				break;
			case qqqiw.gwjrf:
				xmlWriter.WriteValue("OnHold");
				break;
			case qqqiw.jnzxo:
				xmlWriter.WriteValue("PartialHold");
				break;
			case qqqiw.wtzir:
				xmlWriter.WriteValue("Failed");
				break;
			// A value outside the listed members, such as one cast from an integer, lands here and
			// throws before anything reaches the writer.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		public static string ToXmlString(qqqiw value)
		{
			switch (value) {
			case qqqiw.greki:
				return "NotOnHold";
			case qqqiw.ajipf:
				return "Pending";
			case qqqiw.gwjrf:
				return "OnHold";
			case qqqiw.jnzxo:
				return "PartialHold";
			case qqqiw.wtzir:
				return "Failed";
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
