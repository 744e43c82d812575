/*
 * Enum of seven consecutive values, 23 through 29.
 */
namespace juqbu
{
    enum ddkyf
    {
        tpwec = 23,
        udrtf = 24,
        gihut = 25,
        bneqv = 26,
        ipkii = 27,
        wahvg = 28,
        gsdaq = 29,
    }
}
