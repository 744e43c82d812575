/*
 * Request data carrying one string key and its string value.
 */
namespace ioqcn
{
	internal class KeyValueRequestType : pyhvi
	{
		public string Key;

		public string Value;
	}
}
