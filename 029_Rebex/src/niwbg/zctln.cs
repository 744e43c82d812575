/*
 * A handshake state with the id gtdnp.bqcqo. Its eeycw handler runs three xywyv checks on the
 * message in a fixed order, records the message, and moves to gtdnp.zabak, the default id of its
 * base rusmp.
 */
namespace niwbg
{
    using Rebex.Net;

    internal class zctln : rusmp
    {
        /// <summary>
        /// This constructor lists its parameters in a different order from rusmp, so the base
        /// arguments are reordered to match.
        /// </summary>
        public zctln(yudxh handshakeConnectionStateFactory, axijq handshakeSerializer, yokgx previousState)
            : base(handshakeConnectionStateFactory, previousState, handshakeSerializer, gtdnp.bqcqo)
        {
        }
        
        protected override aydjw<wtsis> eeycw(cnczh message)
        {
            // dtvpk, kkpgx and xqifq run one after another through cbrnc. A failure in any of them
            // stops the chain before the message is recorded.
            var firstChecked = cbrnc.jraph(xywyv.dtvpk(message), first => xywyv.kkpgx(message), (first, second) => new { first, second });
            var secondChecked = cbrnc.jraph(firstChecked, checkedPair => xywyv.xqifq(message), (checkedPair, third) => new { checkedPair, third });
            var recorded = cbrnc.jraph(secondChecked, checkedAll => pikeq(message), (checkedAll, record) => new { checkedAll, record });
            var withNextState = cbrnc.zobpj(recorded, done => new { done, nextState = hmohq.xkete(this, gtdnp.zabak, xeaes) });
            return cbrnc.zobpj(withNextState, result => new wtsis(result.nextState));
        }
    }
}
