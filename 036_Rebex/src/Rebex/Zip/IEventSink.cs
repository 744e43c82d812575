/*
 * Receives events that pair an EventArgs argument with a long value.
 */
using System;
namespace Rebex.Zip
{
	internal interface IEventSink<T> where T : EventArgs
	{
		void OnEvent(T args, long value);
	}
}
