/*
 * Two operations that return yrpio; oskjy also takes an untyped object state.
 */
using Rebex.Net;

namespace ityul
{
    internal interface dozmo
    {
        yrpio oskjy(object state);
        yrpio uskha();
    }
}
