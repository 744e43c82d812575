/*
 * Holds one untyped value in Item, which may be any object or null.
 */
namespace ioqcn
{
	internal class AnyValueType
	{
		public object Item;
	}
}
