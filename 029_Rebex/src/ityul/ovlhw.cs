/*
 * A bit-pattern enum without [Flags]: jbspb is ermkt|wtopm (0b101) and juyrv is kibim|wtopm
 * (0b110).
 */
namespace ityul
{
    internal enum ovlhw : int
    {
        mmbre = 0b000,
        ermkt = 0b001,
        kibim = 0b010,
        wtopm = 0b100,
        jbspb = 0b101,
        juyrv = 0b110
    }
}
