/*
 * Maps ten gasyb members to fixed XML text, either writing it through an XmlWriter in Write or
 * returning it from ToXmlString. Both methods hold identical switch tables, and each throws for
 * values outside them, so adding a member needs a case in both.
 */
using gjgit;

namespace gjgit
{
	internal class MapiPropertyTypeSerializer
	{
		/// <summary>
		/// Only the text value is written, so the caller must already have opened the element or
		/// attribute that is to hold it.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, gasyb value)
		{
			switch (value)
			{
				case gasyb.wsvfi:
				{
					writer.WriteValue("DateTime");
					return;
				}

				case gasyb.wcoae:
				{
					writer.WriteValue("Boolean");
					return;
				}

				case gasyb.lmvnr:
				{
					writer.WriteValue("Byte");
					return;
				}

				case gasyb.najtc:
				{
					writer.WriteValue("String");
					return;
				}

				case gasyb.ffvrv:
				{
					writer.WriteValue("Integer32");
					return;
				}

				case gasyb.sazel:
				{
					writer.WriteValue("UnsignedInteger32");
					return;
				}

				case gasyb.fjflz:
				{
					writer.WriteValue("Integer64");
					return;
				}

				case gasyb.bcmiy:
				{
					writer.WriteValue("UnsignedInteger64");
					return;
				}

				case gasyb.svukd:
				{
					writer.WriteValue("StringArray");
					return;
				}

				case gasyb.ugegm:
				{
					writer.WriteValue("ByteArray");
					return;
				}

			}

			// Unmatched values throw before anything is written, so the writer gets no partial
			// output for them.
			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}

		public static string ToXmlString(gasyb value)
		{
			switch (value)
			{
				case gasyb.wsvfi:
				{
					return "DateTime";
				}

				case gasyb.wcoae:
				{
					return "Boolean";
				}

				case gasyb.lmvnr:
				{
					return "Byte";
				}

				case gasyb.najtc:
				{
					return "String";
				}

				case gasyb.ffvrv:
				{
					return "Integer32";
				}

				case gasyb.sazel:
				{
					return "UnsignedInteger32";
				}

				case gasyb.fjflz:
				{
					return "Integer64";
				}

				case gasyb.bcmiy:
				{
					return "UnsignedInteger64";
				}

				case gasyb.svukd:
				{
					return "StringArray";
				}

				case gasyb.ugegm:
				{
					return "ByteArray";
				}

			}

			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}
	}


}
