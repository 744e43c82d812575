/*
 * Delegate taking a username and password and returning taqgv<bool>.
 */
namespace fenronix
{
    internal delegate taqgv<bool> nqpnr(string username, string password);
}
