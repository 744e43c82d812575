/*
 * Response object with no fields of its own; unlike accept or decline, it lacks ProposedStart and
 * ProposedEnd.
 */
namespace Rebex.Exchange
{
	internal class ProposeNewTimeType:ResponseObjectType
	{
	}
}
