/*
 * Contract producing ierqe, tradm, meipm or bxniy instances from a key and xjcji options.
 */
namespace egurq;

internal interface kpbhl
{
	ierqe yotny(byte[] key, xjcji options);

	tradm ykwza(byte[] key, xjcji options);

	meipm coezr(byte[] key, xjcji options);

	bxniy gbuxw(byte[] key, xjcji options);
}
