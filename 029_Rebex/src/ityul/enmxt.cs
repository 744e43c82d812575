/*
 * Extends dxxdd and ycuwn with an axats of vhtus values keyed by Guid.
 */
namespace ityul
{
    using System;

    internal interface enmxt : dxxdd, yewua, IDisposable, ycuwn
    {
        axats<Guid, vhtus> rmqot { get; }
    }
}
