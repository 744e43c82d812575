/*
 * Disposable contract whose kdwta property yields another jgigf.
 */
using System;

namespace aymjo
{
    internal interface jgigf : IDisposable
    {
        jgigf kdwta { get; }
    }
}
