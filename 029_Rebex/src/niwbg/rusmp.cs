/*
 * A handshake state whose kjtno handler records the message and moves to gtdnp.xprmm. By default
 * its state id is gtdnp.zabak, and subclasses can pass another id.
 */
namespace niwbg
{
    using Rebex.Net;

    internal class rusmp : yokgx
    {
        public rusmp(yudxh handshakeConnectionStateFactory, yokgx previousState, axijq handshakeSerializer, gtdnp currentStateId = gtdnp.zabak)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId)
        {
        }

        protected override aydjw<wtsis> kjtno(ozymx message)
        {
            // The state moves only after pikeq has recorded the message.
            var withNextState = cbrnc.zobpj(pikeq(message), record => new { record, nextState = hmohq.xkete(this, gtdnp.xprmm, xeaes) });
            return cbrnc.zobpj(withNextState, result => new wtsis(result.nextState));
        }
    }
}
