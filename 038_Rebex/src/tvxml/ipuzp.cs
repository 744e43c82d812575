/*
 * Two-way mapping between a byte array and an mhunf.
 */
namespace tvxml
{
	internal interface ipuzp
	{
		mhunf ijumg(byte[] gkypb);
		byte[] ngfki(mhunf cuszv);
	}
}
