/*
 * Base transition holding only its target; its subclasses add when the transition happens.
 */
namespace Rebex.Exchange
{
	internal class TransitionType
	{
		public TransitionTargetType To;
	}
}
