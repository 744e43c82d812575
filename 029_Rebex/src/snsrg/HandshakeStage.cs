/*
 * Handshake stages in which each StageN has the numeric value N, and Initial is 0.
 */
namespace snsrg
{
internal enum HandshakeStage
{
Initial = 0,

Stage1,

Stage2,

Stage3,

Stage4,

Stage5,

Stage6,

Stage7,

Stage8,

Stage9,

Stage10,

Stage11,

Stage12,

Stage13,

Stage14,

Stage15,

Stage16,

Stage17,

Stage18,

Stage19
}
}
