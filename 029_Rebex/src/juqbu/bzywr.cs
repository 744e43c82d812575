/*
 * Disposable zkngz that maps a drjnq to a zwdyg of cgrls values.
 */
using System;

namespace juqbu
{
    interface bzywr :
        zkngz,
        IDisposable
    {
        zwdyg<cgrls> kward(drjnq p0);
    }
}
