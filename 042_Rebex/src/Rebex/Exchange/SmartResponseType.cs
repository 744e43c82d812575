/*
 * Base of the reply, reply-all, forward and cancel responses, adding NewBodyContent.
 */
namespace Rebex.Exchange
{
	internal class SmartResponseType:SmartResponseBaseType
	{
		public BodyType NewBodyContent;
	}
}
