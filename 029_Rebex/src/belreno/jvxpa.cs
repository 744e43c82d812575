/*
 * Extends xzpgy and googw; takes a wckfk buffer and returns Task<int>, with an overload that adds
 * a TimeSpan timeout.
 */
using System;
using System.Threading.Tasks;

namespace belreno
{
    interface jvxpa : xzpgy, googw
    {
        Task<int> gxeiq(wckfk buffer);

        Task<int> ppkgl(wckfk buffer, TimeSpan timeout);
    }
}
