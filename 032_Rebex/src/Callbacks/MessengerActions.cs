using System;
using System.ComponentModel;

namespace Callbacks
{
	// delegates for async operation progress monitoring events
	internal delegate void AsyncCompletedCallback<T>(T arg) where T : AsyncCompletedEventArgs;
	// delegate for general events
	internal delegate void EventCallback<T>(T arg) where T : EventArgs;
}
