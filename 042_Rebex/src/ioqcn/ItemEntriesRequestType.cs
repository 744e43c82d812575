/*
 * Request data, derived from pyhvi, carrying an array of pxdbs entries.
 */
namespace ioqcn
{
	internal class ItemEntriesRequestType : pyhvi
	{
		public pxdbs[] Entries;
	}
}
