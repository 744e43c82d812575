/*
 * Declares a handler delegate whose single argument must be EventArgs or a derived type.
 */
using System;

namespace Rebex.Threading
{
	internal delegate void EventArgsHandler<TArgs>(TArgs arg) where TArgs : EventArgs;
}
