/*
 * Disposable channel: Start binds an agent type and a channel id, while Read and Write exchange
 * byte buffers and return an int.
 */
namespace pndmn {
    internal interface IAgentChannel : System.IDisposable   {
        void Start( Rebex.Net.SshAuthenticationAgentType agentType,int channelId);
        void Stop();
        int Read( pndmn.atwaw<byte>buffer);
        int Write( pndmn.atwaw<byte>buffer);
    }
}
