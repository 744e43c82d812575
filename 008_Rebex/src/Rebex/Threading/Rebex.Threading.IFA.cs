/*
 * Generic one-argument handler; T must derive from AsyncCompletedEventArgs, so it suits completion
 * events.
 */
using System.ComponentModel;

namespace Rebex.Threading
{
	internal delegate void IFA<T>(T arg) where T : AsyncCompletedEventArgs;
}
