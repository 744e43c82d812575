/*
 * Request data, derived from pyhvi, carrying one untyped object in Item.
 */
namespace ioqcn
{
	internal class ObjectRequestType : pyhvi
	{
		public object Item;
	}
}
