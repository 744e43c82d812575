/*
 * Declares a handler delegate whose single argument must be AsyncCompletedEventArgs or a derived
 * type.
 */
using System.ComponentModel;

namespace Rebex.Threading
{
	internal delegate void AsyncCompletedHandler<TArgs>(TArgs arg) where TArgs : AsyncCompletedEventArgs;
}
