/*
 * Declares generic one-argument callbacks limited to async-completion or event argument types.
 */
using System;

namespace Rebex.Threading
{
	internal delegate void AsyncCompletedDelegate<T>(T arg) where T : System.ComponentModel.AsyncCompletedEventArgs;
	internal delegate void CallbackDelegate<T>(T arg) where T : EventArgs;
}
