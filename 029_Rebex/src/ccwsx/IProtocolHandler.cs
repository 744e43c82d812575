/*
 * Upgrades a channel connection, creates an emgsh session for a peer, and exposes its algorithm
 * provider.
 */
namespace ccwsx
{
	internal interface IProtocolHandler
	{
		sermo<hnfpj> Upgrade(IChannelConnection channelConnection, bool skipUpgradeSync);
		IAlgorithmProvider GetAlgorithmProvider();
		emgsh CreateSession(IChannelConnection channelConnection, System.Net.EndPoint hostEndpoint, string targetPeer, string protocol);
	}
}
