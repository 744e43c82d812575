/*
 * Named group of time zone transitions; Items can mix any TransitionType subclasses, absolute or
 * recurring.
 */
namespace Rebex.Exchange
{
	internal class ArrayOfTransitionsType
	{
		public TransitionType[] Items;

		public string Id;
	}
}
