/*
 * Declares the one-argument function delegate and the parameterless action delegate.
 */
using swhhl;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace swhhl
{
    internal delegate T1 FuncCallback<T0, T1>(T0 ta1);

    internal delegate void ActionCallback();
}
