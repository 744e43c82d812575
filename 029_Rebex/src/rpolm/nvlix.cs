/*
 * Parses messages derived from sgvda from raw bytes or from woitm, optionally guided by tvanx.
 */
namespace rpolm
{
    internal interface nvlix
    {
        /// <summary>
        /// The generic overloads constrain TMessage to sgvda, so the typed result is still an
        /// sgvda.
        /// </summary>
        ksmle<TMessage> hnfmi<TMessage>(iqizc<byte> p0) where TMessage : sgvda;
        ksmle<sgvda> afkfo(iqizc<byte> p0);
        ksmle<sgvda> hnvhg(iqizc<byte> p0, tvanx p1);
        ksmle<sgvda> bvmag(woitm p0, tvanx p1);
        ksmle<TMessage> ftdcj<TMessage>(woitm p0, tvanx p1) where TMessage : sgvda;
        ksmle<sgvda> stgwg(iqizc<byte> p0);
        ksmle<sgvda> bwdyz(woitm p0);
        /// <summary>
        /// The only member returning sgvda directly rather than wrapped in ksmle.
        /// </summary>
        sgvda fhvgn(woitm p0, tvanx p1);
    }
}
