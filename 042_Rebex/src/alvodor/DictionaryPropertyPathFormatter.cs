/*
 * Maps each of ten pmmdh members to a fixed colon-separated path string. Write sends that string
 * to an XmlWriter, and ToText returns it to callers that build text themselves. Both switches hold
 * the same ten pairs in the same order, so adding or renaming a member means editing both, or the
 * two outputs drift apart.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class DictionaryPropertyPathFormatter
	{
		/// <summary>
		/// Writes the whole path as one text value through the caller's writer, which must already
		/// be at a place where a value is allowed. For example, pmmdh.scynw writes
		/// contacts:PhysicalAddress:City.
		/// </summary>
		public static void Write(XmlWriter xw, pmmdh value)
		{
			switch (value)
			{
				case pmmdh.uqswd:
					xw.WriteValue("item:InternetMessageHeader");
					break;
				case pmmdh.plsuq:
					xw.WriteValue("contacts:ImAddress");
					break;
				case pmmdh.cfaeb:
					xw.WriteValue("contacts:PhysicalAddress:Street");
					break;
				case pmmdh.scynw:
					xw.WriteValue("contacts:PhysicalAddress:City");
					break;
				case pmmdh.yxkag:
					xw.WriteValue("contacts:PhysicalAddress:State");
					break;
				case pmmdh.nhoyv:
					xw.WriteValue("contacts:PhysicalAddress:CountryOrRegion");
					break;
				case pmmdh.rsqak:
					xw.WriteValue("contacts:PhysicalAddress:PostalCode");
					break;
				case pmmdh.zjayk:
					xw.WriteValue("contacts:PhoneNumber");
					break;
				case pmmdh.fopvd:
					xw.WriteValue("contacts:EmailAddress");
					break;
				case pmmdh.wfuma:
					xw.WriteValue("distributionlist:Members:Member");
					break;
				default:
					// Any value outside the ten cases, such as an integer cast to pmmdh, lands
					// here and nothing is written.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same string Write would emit and throws the same exception for an unknown
		/// value.
		/// </summary>
		public static string ToText(pmmdh value)
		{
			switch (value)
			{
				case pmmdh.uqswd:
					return "item:InternetMessageHeader";
				case pmmdh.plsuq:
					return "contacts:ImAddress";
				case pmmdh.cfaeb:
					return "contacts:PhysicalAddress:Street";
				case pmmdh.scynw:
					return "contacts:PhysicalAddress:City";
				case pmmdh.yxkag:
					return "contacts:PhysicalAddress:State";
				case pmmdh.nhoyv:
					return "contacts:PhysicalAddress:CountryOrRegion";
				case pmmdh.rsqak:
					return "contacts:PhysicalAddress:PostalCode";
				case pmmdh.zjayk:
					return "contacts:PhoneNumber";
				case pmmdh.fopvd:
					return "contacts:EmailAddress";
				case pmmdh.wfuma:
					return "distributionlist:Members:Member";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
