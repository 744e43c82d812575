/*
 * Declares a generic callback that takes a single EventArgs-derived argument and no sender.
 */
using System;
namespace Rebex.Threading
{
    internal delegate void EventCallback<TArgs>(TArgs arg) where TArgs : EventArgs;
}
