/*
 * Produces awkjd-wrapped fdyhp messages from fouyj<byte> or oishf input, some with a jomot; the
 * generic forms constrain TMessage to fdyhp, and fhdmv returns an unwrapped fdyhp.
 */
namespace ipksn
{
	internal interface jrvud
	{
		awkjd<TMessage> haeqc<TMessage>(fouyj<byte> p0) where TMessage : fdyhp;
		awkjd<fdyhp> mfjxh(fouyj<byte> p0);
		awkjd<fdyhp> raeqo(fouyj<byte> p0, jomot p1);
		awkjd<fdyhp> ocjxs(oishf p0, jomot p1);
		awkjd<TMessage> fymfl<TMessage>(oishf p0, jomot p1) where TMessage : fdyhp;
		awkjd<fdyhp> wifhz(fouyj<byte> p0);
		awkjd<fdyhp> sifar(oishf p0);
		fdyhp fhdmv(oishf p0, jomot p1);
	}
}
