/*
 * SoapHeaderBase subclass holding a string Value and any number of extra XmlAttribute items.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class MailboxCultureType : SoapHeaderBase
	{
		public XmlAttribute[] AnyAttributes;

		public string Value;
	}
}
