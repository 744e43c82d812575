/*
 * Filter fed byte spans through Accept, each call returning a bool, with IsComplete queried
 * separately.
 */
using System;

namespace gnyis;

interface IDataFilter : IDisposable
{
    bool Accept(vesos<byte> data);
    bool IsComplete();
}
