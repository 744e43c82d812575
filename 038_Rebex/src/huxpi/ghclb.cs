/*
 * Extends leidw with a second call, miuqt, that also takes an Action.
 */
using System;

namespace huxpi
{
    internal interface ghclb : leidw
    {
        void miuqt(Action action);
    }
}
