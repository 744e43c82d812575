/*
 * Lets ClientHelloHandler check for subscribers, raise ClientHelloReceived and log through its
 * owner.
 */
namespace advmj
{
	using Rebex.Net;
	
	
	internal interface IClientHelloOwner
	{
		
		bool HasClientHelloHandlers
		{
			get;
		}
		
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs p0);
		
		gfugg Logger
		{
			get;
		}
	}
}
