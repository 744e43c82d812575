/*
 * Callback taking one argument derived from AsyncCompletedEventArgs.
 */
using System.ComponentModel;

namespace Rebex.Threading
{
	internal delegate void CompletedHandler<T>(T arg) where T : AsyncCompletedEventArgs;
}
