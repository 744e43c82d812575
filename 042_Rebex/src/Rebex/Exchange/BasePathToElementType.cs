/*
 * Abstract base for the exception, extended, indexed and unindexed field path types.
 */
namespace Rebex.Exchange
{
	internal abstract class BasePathToElementType
	{
	}
}
