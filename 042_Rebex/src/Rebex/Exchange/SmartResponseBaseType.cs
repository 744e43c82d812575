/*
 * Base with no fields of its own, sitting between ResponseObjectType and SmartResponseType.
 */
namespace Rebex.Exchange
{
	internal class SmartResponseBaseType:ResponseObjectType
	{
	}
}
