/*
 * A disposable scope whose Parent links it to an enclosing scope.
 */
#nullable disable

using System;

namespace euyfk;

internal interface IScope : IDisposable
{
    IScope Parent { get; }
}
