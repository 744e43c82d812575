/*
 * Byte-backed enum with values 0, 1 and 2.
 */
namespace tvxml
{
	internal enum fmvaj : byte
	{
		zhmns,
		xxhko,
		ydupc
	}
}
