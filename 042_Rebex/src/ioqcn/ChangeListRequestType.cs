/*
 * Request data, derived from pyhvi, carrying an array of uhglz changes.
 */
namespace ioqcn
{
	internal class ChangeListRequestType : pyhvi
	{
		public uhglz[] Changes;
	}
}
