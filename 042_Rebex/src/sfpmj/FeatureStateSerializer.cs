/*
 * Maps the three zlvql values to Disabled, Enabled or Unknown, writing the word into an XmlWriter
 * or returning it. Unknown is an ordinary mapped value (zlvql.azjyo), not the fallback: only
 * values outside the three throw ArgumentOutOfRangeException.
 */
using System.Xml;

namespace sfpmj
{
	internal class FeatureStateSerializer
	{
		public static void Write(XmlWriter writer, zlvql value)
		{
			switch (value)
			{

				case zlvql.mhtar:
				{
					writer.WriteValue("Disabled");
					break;
				}

				case zlvql.efhvn:
				{
					writer.WriteValue("Enabled");
					break;
				}

				case zlvql.azjyo:
				{
					writer.WriteValue("Unknown");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		public static string ToXmlString(zlvql value)
		{
			switch (value)
			{

				case zlvql.mhtar:
				{
					return ("Disabled");
				}

				case zlvql.efhvn:
				{
					return ("Enabled");
				}

				case zlvql.azjyo:
				{
					return ("Unknown");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
