/*
 * Codec that transforms byte arrays through Process and supplies closing bytes through GetTrailer.
 */
namespace idwzl
{

	internal interface IDataCodec
	{

		byte[] GetTrailer();

		byte[] Process(byte[] input);
	}
}
