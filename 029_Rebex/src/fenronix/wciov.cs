/*
 * Implicit values 0 to 2; ttuag exposes it as yuhqf.
 */
namespace fenronix
{
    internal enum wciov
    {
        teoak = 0,
        amqwp,
        sdahj,
    }
}
