/*
 * Three consecutive values from zero; mqgxn is the default.
 */
namespace fenronix
{
    internal enum qjqct
    {
        mqgxn = 0,
        hnukq = 1,
        vaesk = 2,
    }
}
