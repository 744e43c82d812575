/*
 * Two chained state classes. xfqil starts with state id uqfae.ohdwo and handles an mhmon message
 * by running codwz.gegxs, codwz.hytoc and itizm in turn. It then records a move to uqfae.jwnir,
 * which is iotro's default id. iotro handles a vjujm input through itizm and records uqfae.tojmq.
 * Both wrap the record in hpflu.
 */
namespace mwgvd
{
    internal class xfqil : iotro
    {
        public xfqil(kquxj handshakeConnectionStateFactory,
            ghyzq handshakeSerializer, xhjki previousState)
            : base(handshakeConnectionStateFactory, previousState, handshakeSerializer, uqfae.ohdwo)
        {
        }

        protected override bpxok<hpflu> bltma(mhmon message)
        {
            bpxok<sqoya> firstMessage = codwz.gegxs(message);

            var withSecondMessage = pdxff.yiytb(firstMessage, first => codwz.hytoc(message), (first, second) => new { first, second });

            var withState = pdxff.yiytb(withSecondMessage, messages => itizm(message), (messages, state) => new { messages, state });

            var withRecord = pdxff.tphay(withState, step => new { step, record = szjyx.fmhbm(this, uqfae.jwnir, smiqm) });

            return pdxff.tphay(withRecord, step => new hpflu(step.record));
        }
    }

    internal class iotro : xhjki
    {
        /// <summary>
        /// currentStateId defaults to uqfae.jwnir; xfqil passes uqfae.ohdwo instead.
        /// </summary>
        public iotro(kquxj handshakeConnectionStateFactory,
            xhjki previousState, ghyzq handshakeSerializer,
            uqfae currentStateId = uqfae.jwnir)
            : base(handshakeConnectionStateFactory,
                handshakeSerializer, previousState, currentStateId)
        {
        }

        protected override bpxok<hpflu> pyfop(vjujm input)
        {
            var withRecord = pdxff.tphay(itizm(input), state => new { state, record = szjyx.fmhbm(this, uqfae.tojmq, smiqm) });
            return pdxff.tphay(withRecord, step => new hpflu(step.record));
        }
    }
}
