/*
 * Request data, derived from pyhvi, carrying an array of jojxj entries.
 */
namespace ioqcn
{
	internal class EntryListRequestType : pyhvi
	{
		public jojxj[] Entries;
	}
}
