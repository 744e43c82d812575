/*
 * Maps each of the three jlkyn members to a fixed XML text token, either writing it through an
 * XmlWriter or returning it as a string. Both switches hold the same table, so a member added to
 * one must be added to the other.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class DemotionStateSerializer
	{
		public static void Write(XmlWriter xmlWriter, jlkyn value)
		{
			switch (value) {
			case jlkyn.hrdtm:
				xmlWriter.WriteValue("Unrecognized");
				break;
			case jlkyn.fpxao:
				xmlWriter.WriteValue("Normal");
				break;
			case jlkyn.krjmu:
				xmlWriter.WriteValue("Demoted");
				break;
			// Reached by any value cast from an integer that matches no listed member; it throws
			// before WriteValue runs, so the writer is left unchanged.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		public static string ToXmlString(jlkyn value)
		{
			switch (value) {
			case jlkyn.hrdtm:
				return "Unrecognized";
			case jlkyn.fpxao:
				return "Normal";
			case jlkyn.krjmu:
				return "Demoted";
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
