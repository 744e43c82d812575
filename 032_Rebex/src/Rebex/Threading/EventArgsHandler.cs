/*
 * Declares a callback type that receives a single EventArgs-derived argument.
 */
using System;

namespace Rebex.Threading
{
    /// <summary>
    /// It takes no sender parameter, unlike EventHandler.
    /// </summary>
    internal delegate void EventArgsHandler<R>(R arg) where R : EventArgs;
}
