/*
 * Maps each of ten twied values to a fixed colon-separated string, either writing it as text into
 * an XmlWriter or returning it. Write and ToXmlString hold the same ten pairs in the same order. A
 * value added or renamed in one switch must also be changed in the other, or the written and
 * returned forms will differ. Any value outside the ten makes both methods throw
 * ArgumentOutOfRangeException for the parameter "value".
 */
using System.Xml;

namespace sfpmj
{
	internal class DictionaryFieldUriSerializer
	{
		/// <summary>
		/// Emits the mapped string with WriteValue at the writer's current position, so the caller
		/// must already have opened the element or attribute that is to hold it. For example,
		/// twied.loigh writes contacts:PhysicalAddress:Street. An unmatched value throws before the
		/// writer is used, so nothing partial is written.
		/// </summary>
		public static void Write(XmlWriter writer, twied value)
		{
			switch (value)
			{

				case twied.smbms:
				{
					writer.WriteValue("item:InternetMessageHeader");
					break;
				}

				case twied.trowy:
				{
					writer.WriteValue("contacts:ImAddress");
					break;
				}

				case twied.loigh:
				{
					writer.WriteValue("contacts:PhysicalAddress:Street");
					break;
				}

				case twied.vnrkb:
				{
					writer.WriteValue("contacts:PhysicalAddress:City");
					break;
				}

				case twied.nfhuv:
				{
					writer.WriteValue("contacts:PhysicalAddress:State");
					break;
				}

				case twied.vgfin:
				{
					writer.WriteValue("contacts:PhysicalAddress:CountryOrRegion");
					break;
				}

				case twied.ofiab:
				{
					writer.WriteValue("contacts:PhysicalAddress:PostalCode");
					break;
				}

				case twied.bafui:
				{
					writer.WriteValue("contacts:PhoneNumber");
					break;
				}

				case twied.zmgeg:
				{
					writer.WriteValue("contacts:EmailAddress");
					break;
				}

				case twied.iazup:
				{
					writer.WriteValue("distributionlist:Members:Member");
					break;
				}

				default:
				{
					// The message pattern and the boxed value are passed to njxjd.gdgwo, and its
					// result becomes the exception message.
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns exactly the text Write would emit, for callers that need a string rather than
		/// writer output. For example, twied.iazup gives distributionlist:Members:Member.
		/// </summary>
		public static string ToXmlString(twied value)
		{
			switch (value)
			{

				case twied.smbms:
				{
					return ("item:InternetMessageHeader");
				}

				case twied.trowy:
				{
					return ("contacts:ImAddress");
				}

				case twied.loigh:
				{
					return ("contacts:PhysicalAddress:Street");
				}

				case twied.vnrkb:
				{
					return ("contacts:PhysicalAddress:City");
				}

				case twied.nfhuv:
				{
					return ("contacts:PhysicalAddress:State");
				}

				case twied.vgfin:
				{
					return ("contacts:PhysicalAddress:CountryOrRegion");
				}

				case twied.ofiab:
				{
					return ("contacts:PhysicalAddress:PostalCode");
				}

				case twied.bafui:
				{
					return ("contacts:PhoneNumber");
				}

				case twied.zmgeg:
				{
					return ("contacts:EmailAddress");
				}

				case twied.iazup:
				{
					return ("distributionlist:Members:Member");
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
