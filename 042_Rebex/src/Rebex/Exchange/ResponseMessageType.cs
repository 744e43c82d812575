/*
 * Base of the response messages: text, an optional code and link key with Specified flags, raw XML
 * and a response class.
 */
namespace Rebex.Exchange
{
	internal class ResponseMessageType
	{
		public string MessageText;

		public ResponseCodeType ResponseCode;

		public bool ResponseCodeSpecified;

		public int DescriptiveLinkKey;

		public bool DescriptiveLinkKeySpecified;

		public MessageXmlType MessageXml;

		public ResponseClassType ResponseClass;
	}
}
