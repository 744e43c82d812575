/*
 * Request data pairing a duzzj identifier with a single string value.
 */
namespace ioqcn
{
	internal class IdentifiedValueRequestType : pyhvi
	{
		public duzzj Id;

		public string Value;
	}
}
