/*
 * Three consecutive values from zero; aofzy is the default.
 */
namespace fenronix
{
    internal enum lkrtg
    {
        aofzy = 0,
        jfhoq = 1,
        sjexj = 2,
    }
}
