/*
 * Request data class, derived from pyhvi, holding one pnnyu value as Entry.
 */
namespace ioqcn
{
	internal class AddEntryRequestType : pyhvi
	{
		public pnnyu Entry;
	}
}
