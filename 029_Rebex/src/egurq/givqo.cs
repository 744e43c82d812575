/*
 * An interface producing ashxk-wrapped ctfrr results from byte buffers or pjgtm values, optionally
 * with an nkciu; oadiz returns a ctfrr unwrapped.
 */
namespace egurq
{
	internal interface givqo
	{
		ashxk<TMessage> xxxrx<TMessage>(rncag<byte> p0) where TMessage : ctfrr;

		ashxk<ctfrr> xvbif(rncag<byte> p0);

		ashxk<ctfrr> ohqfq(rncag<byte> p0, nkciu p1);

		ashxk<ctfrr> shmtz(pjgtm p0, nkciu p1);

		ashxk<TMessage> usasd<TMessage>(pjgtm p0, nkciu p1) where TMessage : ctfrr;

		ashxk<ctfrr> pwzjr(rncag<byte> p0);

		ashxk<ctfrr> roxjv(pjgtm p0);

		ctfrr oadiz(pjgtm p0, nkciu p1);
	}
}
