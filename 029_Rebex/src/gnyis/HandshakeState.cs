/*
 * Handshake states whose explicit values equal their stage number, with Initial as 0; these are
 * the targets given to state transitions and rule checks.
 */
namespace gnyis;

enum HandshakeState
{
    Initial = 0,
    Stage1 = 1,
    Stage2 = 2,
    Stage3 = 3,
    Stage4 = 4,
    Stage5 = 5,
    Stage6 = 6,
    Stage7 = 7,
    Stage8 = 8,
    Stage9 = 9,
    Stage10 = 10,
    Stage11 = 11,
    Stage12 = 12,
    Stage13 = 13,
    Stage14 = 14,
    Stage15 = 15,
    Stage16 = 16,
    Stage17 = 17,
    Stage18 = 18,
    Stage19 = 19,
}
