/*
 * Holds arbitrary XML elements attached to a response message.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class MessageXmlType
	{
		public XmlElement[] Any;
	}
}
