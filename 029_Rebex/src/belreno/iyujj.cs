/*
 * Byte values from 0 to 2; etjvj is the default.
 */
namespace belreno
{
    enum iyujj : byte
    {
        etjvj = 0,

        dessg = 1,

        zknoc = 2
    }
}
