/*
 * Extends rkxik with a context, an int send buffer, async alert receiving, clearing of the receive
 * buffer and a probe that returns a bcfcl.
 */
using System.Threading.Tasks;

#pragma warning disable CS0618 // Type or member is obsolete

namespace lagni
{
	internal interface umdpk : rkxik
	{
		hbhmd Context { get; }

		dvmob<int> sendBuffer { get; }

		Task receiveAlert();

		void clearReceiveBuffer();

		bcfcl ProbeMisplacedMessages();

	}
}
