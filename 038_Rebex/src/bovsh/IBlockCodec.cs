/*
 * A codec with a fixed block size that encodes or decodes count bytes between an indexed array and
 * data.
 */
namespace bovsh
{
	internal interface IBlockCodec
	{
		int BlockSize { get; }

		void Encode(byte[] array, int index, byte[] data, int count);

		void Decode(byte[] array, int index, byte[] data, int count);
	}
}
