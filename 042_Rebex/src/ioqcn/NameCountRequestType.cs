/*
 * Request data pairing a string name with an integer count.
 */
namespace ioqcn
{
	internal class NameCountRequestType : pyhvi
	{
		public string Name;

		public int Count;
	}
}
