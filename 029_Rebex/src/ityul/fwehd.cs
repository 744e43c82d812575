/*
 * Drives a handshake state machine one message at a time. fhwib first checks that initialState
 * accepts jmryz.zeyxv, then returns a step function that feeds each message to liqop on the
 * current state. It keeps looping while a follow-up is pending and the last result succeeded. A
 * failed result, or a transition the nofop descriptor rejects, moves the machine into a failed
 * state built by the ymzes factory instead of throwing. When a transition changes state, the
 * transition is wrapped in jmryz and fed to the new state.
 */
using System;
using Rebex.Net.Tls13;

namespace ityul
{
    internal static class fwehd
    {
        public static Func<fwmjj, gvvcr, glnyc<gvvcr, vsxja<thluv>>>
            fhwib(
                gvvcr initialState,
                ymzes stateFactory,
                nofop handshakeStateMachineDescriptor)
        {
            if (initialState == null)
            {
                throw new ArgumentNullException("initialState");
            }

            if (handshakeStateMachineDescriptor == null)
            {
                throw new ArgumentNullException("handshakeStateMachineDescriptor");
            }

            vsxja<thluv> validation = initialState.ymcer(jmryz.zeyxv);
            if (validation.pszbt)
            {
                throw new ArgumentException(validation.lijuq.cnoxz, "initialState");
            }

            return delegate (fwmjj message, gvvcr state)
            {
                // A null state seeds the machine with initialState.
                gvvcr current = state ?? initialState;

                ujybb<fwmjj> pending = message;
                // NoResult is only a seed: the do-while body always runs once and overwrites it.
                vsxja<thluv> result = fwehd.NoResult;
                do
                {
                    fwmjj next = pending.hryvb();
                    result = next.liqop(current);
                    if (result.pszbt)
                    {
                        current = fwehd.EnterFailedState(result.lijuq, stateFactory, current);
                    }
                    else
                    {
                        thluv transition = result.srdcw;
                        gvvcr target = transition.ljaoc;
                        // A transition the descriptor does not allow becomes an error, and the
                        // failed state is derived from the current state, not the target.
                        if (!handshakeStateMachineDescriptor.rjdyj(current, target, next))
                        {
                            result = CreateTransitionError(current, target, next);
                            current = fwehd.EnterFailedState(result.lijuq, stateFactory, current);
                        }
                        else if (!target.Equals((object)current))
                        {
                            pending = new jmryz(transition);
                            current = target;
                        }
                        else
                        {
                            mvmnx<uzbip> outgoing = transition.adxhv;
                            // Only an outgoing uhpfn whose jyxbs is set is fed back in. Otherwise
                            // pending becomes cjjzn and the loop ends.
                            if (outgoing.cgere && outgoing.wnknt.uhpfn.jyxbs)
                            {
                                pending = outgoing.wnknt.uhpfn;
                                current = target;
                            }
                            else
                            {
                                pending = ujybb<fwmjj>.cjjzn;
                                current = target;
                            }
                        }
                    }
                }
                while (pending.xhgja && result.ftiuf);

                return iwaky.bbxqu<vsxja<thluv>, gvvcr>(current, result);
            };
        }

        private static gvvcr
            EnterFailedState(
                gtdcb error,
                ymzes stateFactory,
                gvvcr state)
        {
            // A state that is already vqzro or bmllp is returned as is, so repeated errors do not
            // build new states.
            if (state.gluwg == aogws.vqzro || state.gluwg == aogws.bmllp)
            {
                return state;
            }

            // The failed state chosen depends on oiajf: wwpke.jvvgr gives vqzro, and anything else
            // gives bmllp.
            gvvcr handshakeState = state.oiajf == wwpke.jvvgr
                    ? stateFactory.pgpem(state, aogws.vqzro)
                    : stateFactory.pgpem(state, aogws.bmllp);


            // The new state receives a jmryz wrapping a transition to itself, and the result of
            // ymcer is not used.
            handshakeState.ymcer(new jmryz(new thluv(handshakeState)));

            return handshakeState;
        }

        public static bool qnzca(vsxja<fwmjj> result, bdqfm context)
        {
            // Errors always pass. A message passes unless its mjzum.cvuaj is
            // TlsHandshakeType.gxkim.
            return result.lfygw(error
                    => true, (fwmjj deserializedMsg) => deserializedMsg.mjzum.cvuaj != TlsHandshakeType.gxkim);
        }

        private static vsxja<thluv> CreateTransitionError(gvvcr initialState, gvvcr targetState, fwmjj message)
        {
            // The exception text is kjtsi filled with both states' gluwg values and the message's
            // rvjrj(), and it is returned as a failed result.
            return jnkxj.veslb<thluv>(gtdcb.uejoc(new Rebex.Net.Tls13.Tls13HandshakeException(kgqsw.bknir(kjtsi, initialState.gluwg, targetState.gluwg, message.rvjrj()))));
        }

        public const string kjtsi = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

        private static readonly vsxja<thluv> NoResult = new vsxja<thluv>(gtdcb.uejoc(ujybb<Exception>.cjjzn));
    }
}
