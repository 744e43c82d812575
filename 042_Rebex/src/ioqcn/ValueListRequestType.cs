/*
 * Holds a string array and an integer Count that nothing here ties to its length.
 */
namespace ioqcn
{
	internal class ValueListRequestType : pyhvi
	{
		public string[] Values;

		public int Count;
	}
}
