/*
 * Three consecutive values from zero; qdwij takes it as a direction argument.
 */
namespace fenronix
{
    internal enum krsmr
    {
        shznq = 0,
        tjnvp = 1,
        smgij = 2,
    }
}
