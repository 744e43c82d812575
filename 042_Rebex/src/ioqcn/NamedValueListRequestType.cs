/*
 * Request data pairing a string name with an array of string values.
 */
namespace ioqcn
{
	internal class NamedValueListRequestType : pyhvi
	{
		public string Name;

		public string[] Values;
	}
}
