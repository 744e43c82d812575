/*
 * A single transform that maps one byte array to another.
 */
namespace bovsh
{
	internal interface IDataTransform
	{
		byte[] Transform(byte[] data);
	}
}
