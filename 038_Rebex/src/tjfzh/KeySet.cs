/*
 * Named bundle of key, IV and MAC key byte arrays.
 */
namespace tjfzh
{
	internal struct KeySet
	{
		public string Name;

		public byte[] Key;
		public byte[] IV;
		public byte[] MacKey;
	}
}
