/*
 * A tunnel: configure host, port and timeout, attach an IDataChannel, start it, send data and
 * end-of-data, close it, and watch the Opened and Closed results.
 */
namespace pndmn {
    using Rebex;
    internal interface ITunnel : pndmn.ntjwh  {
        string Host { get;}
        int Port { get;}
        void Configure(string host,int port,int timeout);
        int ChannelId { get;}
        System.Type ChannelType { get;}
        pndmn.ghamn Opened { get;}
        pndmn.ghamn Closed { get;}
        pndmn.ghamn Attach(pndmn.IDataChannel channel,string description);
        pndmn.ghamn Start();
        pndmn.ghamn Send( pndmn.atwaw<byte> data);
        pndmn.ghamn SendEnd();
        pndmn.ghamn Close();
    }
}
