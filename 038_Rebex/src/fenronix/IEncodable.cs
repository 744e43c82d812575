/*
 * Contract for objects that can produce their own byte encoding.
 */
namespace fenronix
{
	internal interface IEncodable
	{
		byte[] Encode();
	}
}
