/*
 * Turns the two handled geamw members into fixed XML text, written to an XmlWriter by Write or
 * returned by ToXmlString, with both methods sharing one mapping.
 */
using gjgit;

namespace gjgit
{
	internal class DistinguishedUserTypeSerializer
	{
		public static void Write(System.Xml.XmlWriter writer, geamw value)
		{
			switch (value)
			{
				case geamw.afkuj:
				{
					writer.WriteValue("Default");
					return;
				}

				case geamw.bvzbc:
				{
					writer.WriteValue("Anonymous");
					return;
				}

			}

			// Values outside the two cases, such as an undefined numeric cast, reach this throw.
			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}

		public static string ToXmlString(geamw value)
		{
			switch (value)
			{
				case geamw.afkuj:
				{
					return "Default";
				}

				case geamw.bvzbc:
				{
					return "Anonymous";
				}

			}

			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}
	}


}
