/*
 * Builds a stateful handshake step function that feeds each message through the current state and
 * checks every proposed transition with the validator. It keeps looping while a follow-up message
 * exists and result.qnlhh holds. A move to a different state re-feeds the transition as an orqtg
 * message in that state. A same-state transition may take its next message from the first record.
 * Failed or rejected steps go through EnterErrorState, and the final state and last result come
 * back as a pair for the caller to pass in next time.
 */
using System;

namespace przdo
{
    internal static class sowni
    {
        public const string kywgl = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

        /// <summary>
        /// Only seeds the loop's result variable, because the do-while body always runs once and
        /// overwrites it.
        /// </summary>
        private static readonly nhffi<qpxjr> EmptyResult = new nhffi<qpxjr>(wsiwv.aulpi(krgyz<Exception>.snfsr));

        public static Func<hrwgf, bttvl, cntoc<bttvl, nhffi<qpxjr>>> rwarm(bttvl initialState, szwyn transitions, tnazc validator)
        {
            if (initialState == null)
            {
                throw new ArgumentNullException(global::gp.he(41630));
            }

            if (validator == null)
            {
                throw new ArgumentNullException(global::gp.he(41619));
            }

            // The initial state must accept orqtg.dsfpu; if that reports an error, the factory
            // throws at once instead of returning a function.
            nhffi<qpxjr> check = initialState.cmnam(orqtg.dsfpu);
            if (check.wupgt)
            {
                throw new ArgumentException(global::gp.he(41630), check.ikyap.ukmkv);
            }

            return (message, current) =>
            {
                bttvl state = current;
                // A null current state is treated as the first call, so processing starts from the
                // initial state.
                if (current == null)
                {
                    state = initialState;
                }

                krgyz<hrwgf> next = message;
                nhffi<qpxjr> result = EmptyResult;
                do
                {
                    hrwgf item = next.zqxrh();
                    result = item.kztwg(state);
                    if (result.wupgt)
                    {
                        state = EnterErrorState(result.ikyap, transitions, state);
                        // continue goes straight to the loop condition with next unchanged, so
                        // result.qnlhh alone decides whether the same message is processed again.
                        continue;
                    }

                    qpxjr transition = result.wtpci;
                    bttvl target = transition.lucaa;
                    if (!validator.jjltv(state, target, item))
                    {
                        result = CreateTransitionError(state, target, item);
                        // The error state is derived from the state the message arrived in, not
                        // from the rejected target.
                        state = EnterErrorState(result.ikyap, transitions, state);
                        continue;
                    }

                    // A move to a different state re-feeds the transition itself as the next
                    // message, so the target state gets to process it.
                    if (!target.Equals((object)state))
                    {
                        next = (hrwgf)new orqtg(transition);
                        state = target;
                        continue;
                    }

                    vtjyj<brsti> records = transition.aooxt;
                    if (records.qtlus && records.xuzjr.lykcp.aicbm)
                    {
                        next = records.xuzjr.lykcp;
                    }
                    else
                    {
                        next = krgyz<hrwgf>.snfsr;
                    }

                    state = target;
                }
                while (next.wopni && result.qnlhh);

                return lhfsw.ddann<nhffi<qpxjr>, bttvl>(state, result);
            };
        }

        public static bool tznwt(nhffi<hrwgf> value, tbijx context)
        {
            return value.cxkhw<bool>((wsiwv error) => true, (hrwgf message) => message.rzgvt.dlbsh != nqscu.sytas);
        }

        private static bttvl EnterErrorState(wsiwv error, szwyn transitions, bttvl state)
        {
            // Closed and vjhgv states are returned unchanged, so repeated errors do not move the
            // state again.
            if (state.yypnh == zmjuz.Closed || state.yypnh == zmjuz.vjhgv)
            {
                return state;
            }

            bttvl failed;
            if (state.gzzax != nbvjl.mwctj)
            {
                failed = transitions.jlchk(state, zmjuz.vjhgv);
            }
            else
            {
                failed = transitions.jlchk(state, zmjuz.jbrjo);
            }

            // The error state receives an orqtg message for its own transition; the result of that
            // call is discarded.
            failed.cmnam(new orqtg(new qpxjr(failed)));
            return failed;
        }

        private static nhffi<qpxjr> CreateTransitionError(bttvl source, bttvl target, hrwgf message)
        {
            string format = global::gp.he(41715);
            return gacax.grrat<qpxjr>(wsiwv.aulpi(new Rebex.Net.Tls13.Tls13HandshakeException(roihn.dtqqj(format, source.yypnh, target.yypnh, message.iseim()))));
        }
    }
}
