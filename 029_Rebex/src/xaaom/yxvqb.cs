/*
 * Async-disposable; sakhf returns a jizuz from a target, an int, options and state.
 */
using System;

namespace xaaom
{
    internal interface yxvqb : IAsyncDisposable
    {
        jizuz sakhf(wsmhh target, int value, fvhqk options, wzffv state);
    }
}
