/*
 * Three consecutive values, 0 to 2; eklcr.klsql takes one as its first argument.
 */
namespace juqbu
{
    enum ageti
    {
        ibpec = 0,
        dnlup = 1,
        taxjy = 2,
    }
}
