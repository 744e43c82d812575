/*
 * Int enum of twenty handshake states named only by number, 0 through 19, used by
 * IHandshakeState.State and IHandshakeStateFactory.Transition.
 */
namespace tomjb;

internal enum HandshakeState : int
{
    State0 = 0,
    State1 = 1,
    State2 = 2,
    State3 = 3,
    State4 = 4,
    State5 = 5,
    State6 = 6,
    State7 = 7,
    State8 = 8,
    State9 = 9,
    State10 = 10,
    State11 = 11,
    State12 = 12,
    State13 = 13,
    State14 = 14,
    State15 = 15,
    State16 = 16,
    State17 = 17,
    State18 = 18,
    State19 = 19
}
