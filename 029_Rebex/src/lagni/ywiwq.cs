/*
 * Exposes a protocol id string and an asynchronous start method that returns an int.
 */
using System.Threading.Tasks;


namespace lagni
{
	internal interface ywiwq
	{
		Task<int> kickStartCommSetup();

		string protocolId { get; }
	}
}
