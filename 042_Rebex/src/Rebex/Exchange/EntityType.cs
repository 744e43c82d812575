/*
 * Base for extracted entities, giving each one an EmailPositionType array.
 */
namespace Rebex.Exchange
{
	internal class EntityType
	{
		public EmailPositionType[] Position;
	}
}
