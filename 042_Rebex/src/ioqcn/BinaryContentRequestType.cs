/*
 * Request data pairing a byte array with its name and content-type strings.
 */
namespace ioqcn
{
	internal class BinaryContentRequestType : pyhvi
	{
		public string Name;

		public string ContentType;

		public byte[] Content;
	}
}
