/*
 * Receives tprgl event objects through a single Raise method.
 */
using Rebex.Net;

namespace ccwsx
{
	internal interface IEventSink
	{
		void Raise(tprgl e);
	}
}
