/*
 * Drives handshake state changes. Create checks the starting state and returns a Transition
 * closure, which feeds a message to the current state, checks the resulting step against the
 * machine descriptor, and repeats while each step yields a further message. When a load fails or
 * the descriptor rejects a step, the state goes through TransitionErrorHandler, which moves it to
 * a wdskz or udrtv state chosen by dqvqn. InvalidTransitionResult builds the error for rejected
 * steps. IsFaultedOrNotIgnored is a separate predicate over a message result.
 */
namespace idwzl
{
	using System;

	using Rebex.Net.Tls13;

	// main function of the protocol
	// performs state transitions
	internal static class HandshakeStateMachine
	{
		public const string InvalidTransition = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

		/// <summary>
		/// Starting value of loadResult in Transition: an ohuvg built from an empty exception list.
		/// The do-while assigns loadResult before its condition is read.
		/// </summary>
		private static readonly pkmnu<cahte> NoResult = new pkmnu<cahte>(ohuvg.diooh(kfstl<Exception>.oacfq));

		static xdgzd TransitionErrorHandler(ohuvg error, lowme handshakeContextDescriptor, xdgzd state)
		{
			// A state whose onytu is already wdskz or udrtv is returned unchanged, so further
			// errors do not run xugor on it again.
			if (state.onytu != wdyns.wdskz && state.onytu != wdyns.udrtv)
			{
				// A dqvqn equal to bhxnk.mjawx selects wdskz, and any other value selects udrtv.
				xdgzd failedState = state.dqvqn == bhxnk.mjawx
					? handshakeContextDescriptor.tjlky(state, wdyns.wdskz)
					: handshakeContextDescriptor.tjlky(state, wdyns.udrtv);
				failedState.xugor(new qutql((kfstl<cahte>)new cahte(failedState)));
				return failedState;
			}

			return state;
		}

		public static Func<yrfrw, xdgzd, elrzj<xdgzd, pkmnu<cahte>>> Create(xdgzd initialState, lowme handshakeContextDescriptor, nyqjf handshakeStateMachineDescriptor)
		{
			if (initialState == null)
				throw new ArgumentNullException("initialState");

			if (handshakeStateMachineDescriptor == null)
				throw new ArgumentNullException("handshakeStateMachineDescriptor");

			// The starting state goes through xugor with qutql.jtgfj once, here in Create. A
			// result with retux set aborts Create with that result's csoyp text.
			var _Initializer = initialState.xugor(qutql.jtgfj);
			if (_Initializer.retux)
				throw new ArgumentException(_Initializer.oooll.csoyp, "initialState");

			elrzj<xdgzd, pkmnu<cahte>> Transition(yrfrw message, xdgzd initializedState)
			{
				// A null initializedState starts from the state given to Create.
				xdgzd resultState = initializedState ?? initialState;
				kfstl<yrfrw> messageSequence = (kfstl<yrfrw>)message;
				pkmnu<cahte> loadResult = NoResult;
				// The loop stops when messageSequence has no value or when loadResult lacks rjdxr.
				// Each pass processes one message against resultState.
				do
				{
					yrfrw currentMessage = messageSequence.mfxef();
					loadResult = currentMessage.lqvma(resultState);
					if (loadResult.retux)
					{
						resultState = TransitionErrorHandler(loadResult.oooll, handshakeContextDescriptor, resultState);
					}
					else
					{
						cahte maybeState = loadResult.vmzwh;
						xdgzd deltaTransitionResult = maybeState.yuvwr;

						// The descriptor must allow the step from the old state to the new one for
						// this message. If it does not, the failure is applied to the current
						// state.
						if (!handshakeStateMachineDescriptor.rbnff(resultState, deltaTransitionResult, currentMessage))
						{
							loadResult = InvalidTransitionResult(resultState, deltaTransitionResult, currentMessage);
							resultState = TransitionErrorHandler(loadResult.oooll, handshakeContextDescriptor, resultState);
						}
						else
						{
							// If the state changed, the new cahte itself, wrapped in qutql,
							// becomes the next message, so the new state processes it on the next
							// pass.
							var comparisonResult = ((object)deltaTransitionResult).Equals(resultState);

							if (!comparisonResult)
							{
								messageSequence = (kfstl<yrfrw>)(yrfrw)new qutql((kfstl<cahte>)maybeState);
								resultState = deltaTransitionResult;
							}
							else
							{
								gplik<bdvub> continued = maybeState.mypwt;
								// For an unchanged state, the loop continues only when mypwt
								// reports ugpij and its oreul entry's zbqhp is yrmwd. Otherwise
								// the sequence is emptied and the loop ends.
								if (continued.ugpij && continued.oreul.zbqhp.yrmwd)
								{
									messageSequence = (kfstl<yrfrw>)continued.oreul.zbqhp;
									resultState = deltaTransitionResult;
								}
								else
								{
									messageSequence = kfstl<yrfrw>.oacfq;
									resultState = deltaTransitionResult;
								}
							}
						}
					}
				} while (messageSequence.znyfr && loadResult.rjdxr);

				// Returns the state reached by the last pass, paired with that pass's load result.
				return tczsc.ogklw<pkmnu<cahte>, xdgzd>(resultState, loadResult);
			}
			return Transition;
		}

		public static bool IsFaultedOrNotIgnored(pkmnu<yrfrw> previous, xaiez context)
		{
			kufsw<ohuvg, bool> fail = error => true;
			// Any error result counts as true. A message counts as true only when its pdjqu.ljdnk
			// is not hbord.ktzgu.
			kufsw<yrfrw, bool> mapper = message => !(message.pdjqu.ljdnk == hbord.ktzgu);

			return previous.afjkj<bool>(fail, mapper);
		}

		private static pkmnu<cahte> InvalidTransitionResult(xdgzd initialState, xdgzd targetState, yrfrw message)
		{
			// The text names the onytu of the old and target states and the message's pmzww text,
			// then becomes a failed result carrying a Tls13HandshakeException.
			string text = buqhy.zkafa(InvalidTransition, initialState.onytu, targetState.onytu, message.pmzww());
			pkmnu<cahte> result = ufkpb.bykod<cahte>(ohuvg.diooh((kfstl<Exception>)(Exception)new Tls13HandshakeException(text)));
			return result;
		}
	}
}
