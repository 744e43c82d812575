/*
 * Contract that maps bytes to bytes under jopjd options and compares two byte arrays, returning a
 * bool.
 */
namespace tvxml
{
	internal interface bqqeh
	{
		byte[] ckiga(byte[] data, jopjd options);
		bool cyouk(byte[] data, byte[] other, jopjd options);
	}
}
