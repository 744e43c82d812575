/*
 * An IMessageSink with a ProcessingState, an int progress value, Run, Cancel and a pndmn.vbsae
 * result.
 */
namespace pndmn {
    using Rebex.Security.Certificates;
    internal interface IHandshakeProcessor : pndmn.IMessageSink {
        pndmn.ProcessingState State { get;}
        pndmn.bexea<int> Progress { get;}
        pndmn.ghamn Run();
        void Cancel();
        pndmn.vbsae GetResult();
    }
}
