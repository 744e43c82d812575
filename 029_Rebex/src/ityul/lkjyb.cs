/*
 * A delegate that maps a target EndPoint to a zqpvy<povsj>.
 */
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net;

namespace ityul
{
    internal delegate zqpvy<povsj> lkjyb(System.Net.EndPoint targetEndPoint);
}
