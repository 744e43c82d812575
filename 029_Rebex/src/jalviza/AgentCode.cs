/*
 * Names seven integer codes, 23 through 29, each equal to its suffix.
 */
namespace jalviza
{
    internal enum AgentCode
    {
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
    }
}
