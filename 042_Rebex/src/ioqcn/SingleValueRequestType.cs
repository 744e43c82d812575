/*
 * Request data, derived from pyhvi, carrying a single string value.
 */
namespace ioqcn
{
	internal class SingleValueRequestType : pyhvi
	{
		public string Value;
	}
}
