/*
 * Transition target given by a kind and a string value.
 */
namespace Rebex.Exchange
{
	internal class TransitionTargetType
	{
		public TransitionTargetKindType Kind;

		public string Value;
	}
}
