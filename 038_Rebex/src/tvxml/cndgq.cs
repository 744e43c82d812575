/*
 * Contract where wfmuj tests yredy options and kbumf and twone each map a byte array under them.
 */
namespace tvxml
{
	internal interface cndgq
	{
		bool wfmuj(yredy options);
		byte[] kbumf(byte[] data, yredy options);
		byte[] twone(byte[] data, yredy options);
	}
}
