/*
 * Request data carrying a single pnnyu entry, shaped like AddEntryRequestType.
 */
namespace ioqcn
{
	internal class RemoveEntryRequestType : pyhvi
	{
		public pnnyu Entry;
	}
}
