/*
 * Drives a handshake state machine one message at a time. CreateTransitionStep checks the initial
 * state, including a probe with govyl.tqead, and returns a delegate over TransitionStepClosure.
 * Each call applies a zldxg to the current oxnqr, falling back to the initial state on null, and
 * returns the final state with the last result. A move to a different state feeds a govyl of that
 * transition back in, and a self-transition may feed its first part's message, so one call can
 * pass through several states. Failures from uaosd, or transitions rejected by blpci, go through
 * MoveToErrorState.
 */
using System;
using Rebex;

namespace rtuin {
    /// <summary>
    /// Applies handshake messages to the handshake state machine.
    /// </summary>
    internal static class HandshakeTransitions {
        public const string TransitionNotAllowedMessage = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

        private static gwgvz<mnnyq, bool> errorPredicate;
        private static gwgvz<zldxg, bool> messagePredicate;

        /// <summary>
        /// Only a placeholder: the do-while always overwrites result before it is read.
        /// </summary>
        private static readonly slddj<gpzho> InitialResult = new slddj<gpzho>(mnnyq.gxton(sdrnp<System.Exception>.biami));

        /// <summary>
        /// Applies a handshake message (sent or received) to the handshake state machine.
        /// </summary>
        public static System.Func<zldxg, oxnqr, zxjrf<oxnqr, slddj<gpzho>>> CreateTransitionStep(oxnqr initialState, txvxu stateFactory, ixfyp handshakeStateMachineDescriptor) {
            TransitionStepClosure closure = new TransitionStepClosure();
            closure.InitialState = initialState;
            closure.StateFactory = stateFactory;
            closure.Descriptor = handshakeStateMachineDescriptor;
            if (closure.InitialState == null) {
                throw new System.ArgumentNullException("initialState");
            }
            if (closure.Descriptor == null) {
                throw new System.ArgumentNullException("handshakeStateMachineDescriptor");
            }
            // A cuzqk result from probing the initial state makes creation fail with an
            // ArgumentException.
            slddj<gpzho> start = closure.InitialState.bgcok(govyl.tqead);
            if (start.cuzqk) {
                throw new System.ArgumentException("initialState", start.ntwse.wukuj);
            }
            return new System.Func<zldxg, oxnqr, zxjrf<oxnqr, slddj<gpzho>>>(closure.Invoke);
        }

        private static oxnqr MoveToErrorState(mnnyq error, txvxu stateFactory, oxnqr state) {
            // States whose hejye is already Closed or jmnyq are returned unchanged. Otherwise
            // amqvf picks the target state: vrsvk gives wnvpt, and anything else gives jmnyq.
            if (state.hejye == emvfm.Closed || state.hejye == emvfm.jmnyq) {
                return state;
            }
            oxnqr next = state.amqvf == ecmyq.vrsvk ? stateFactory.zobhc(state, emvfm.wnvpt) : stateFactory.zobhc(state, emvfm.jmnyq);
            // bgcok is called on the new state with a govyl wrapping a gpzho of that state, and
            // its result is discarded.
            next.bgcok(new govyl((sdrnp<gpzho>)new gpzho(next)));
            return next;
        }

        /// <summary>
        /// Returns true for errors and for messages that don't end the handshake.
        /// </summary>
        public static bool ContinueHandshake(slddj<zldxg> result, tkndg context) {
            if (errorPredicate == null) {
                errorPredicate = new gwgvz<mnnyq, bool>(AcceptError);
            }
            gwgvz<mnnyq, bool> onError = errorPredicate;
            if (messagePredicate == null) {
                messagePredicate = new gwgvz<zldxg, bool>(IsNotFinal);
            }
            return result.paypf<bool>(onError, messagePredicate);
        }

        private static slddj<gpzho> CreateTransitionError(oxnqr fromState, oxnqr toState, zldxg message) {
            // Fills the three placeholders with the source hejye, the target hejye and the
            // message's jovto(), then wraps the text in an hffhg inside the returned error.
            string text = hhbsn.sjgzj(TransitionNotAllowedMessage, (object)fromState.hejye, (object)toState.hejye, (object)message.jovto());
            return yzfbq.mevsy<gpzho>(mnnyq.gxton((sdrnp<System.Exception>)(System.Exception)new hffhg(text)));
        }

        private static bool AcceptError(mnnyq error) {
            return true;
        }

        private static bool IsNotFinal(zldxg message) {
            // Only a message whose fjceo.ucoje equals bnnkq.caosj counts as final.
            return !(message.fjceo.ucoje == bnnkq.caosj);
        }

        private sealed class TransitionStepClosure {
            public oxnqr InitialState;
            public txvxu StateFactory;
            public ixfyp Descriptor;

            public TransitionStepClosure() {
            }

            public zxjrf<oxnqr, slddj<gpzho>> Invoke(zldxg message, oxnqr currentState) {
                oxnqr state = currentState != null ? currentState : InitialState;
                sdrnp<zldxg> pending = (sdrnp<zldxg>)message;
                slddj<gpzho> result = HandshakeTransitions.InitialResult;
                do {
                    zldxg current = pending.zrtmu();
                    // Reassigned each round, so the returned result belongs to the last message
                    // applied.
                    result = current.uaosd(state);
                    if (result.cuzqk) {
                        state = HandshakeTransitions.MoveToErrorState(result.ntwse, StateFactory, state);
                    } else {
                        gpzho transition = result.fbvlt;
                        oxnqr target = transition.skhkh;
                        // A transition the descriptor forbids becomes an error, and the error
                        // state is derived from the source, not the target.
                        if (!Descriptor.blpci(state, target, current)) {
                            result = HandshakeTransitions.CreateTransitionError(state, target, current);
                            state = HandshakeTransitions.MoveToErrorState(result.ntwse, StateFactory, state);
                        } else if (!target.Equals((object)state)) {
                            pending = (sdrnp<zldxg>)(zldxg)new govyl((sdrnp<gpzho>)transition);
                            state = target;
                        } else {
                            vsgro<hzxco> parts = transition.nkojr;
                            // On a self-transition, only a first part (qbvqd) whose rpckn.ckaqe is
                            // true is fed back; otherwise nothing is pending and the loop ends.
                            if (parts.tbobb && parts.qbvqd.rpckn.ckaqe) {
                                pending = (sdrnp<zldxg>)parts.qbvqd.rpckn;
                            } else {
                                pending = sdrnp<zldxg>.biami;
                            }
                            state = target;
                        }
                    }
                } while (pending.alkxh && result.hobzr);
                return souvs.xwsdp<slddj<gpzho>, oxnqr>(state, result);
            }
        }
    }
}
