/*
 * Holds one ResponseMessageType, which can be any of its subclasses.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ResponseMessageContainerType
	{
		public ResponseMessageType ResponseMessage;
	}
}
