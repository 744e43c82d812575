/*
 * A delegate that takes a username and password and returns zqpvy<bool>, the same shape as
 * euwvz.bnxlx.
 */
using Rebex;

namespace ityul
{
    internal delegate zqpvy<bool> khjvs(string username, string password);
}
