/*
 * Request data pairing a string name with a string value.
 */
namespace ioqcn
{
	internal class NameValueRequestType : pyhvi
	{
		public string Name;

		public string Value;
	}
}
