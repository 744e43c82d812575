/*
 * Contract with one call, rskbk, that takes an Action.
 */
using System;

namespace huxpi
{
    internal interface leidw
    {
        void rskbk(Action action);
    }
}
