/*
 * Client state that sends the certificate-related messages and then waits for session tickets.
 * Processing client certificate data writes the certificate, certificate verify and finished
 * messages, processes the data and moves to Client_WaitForTickets, while NewSessionTicket handling
 * is inherited from TlsClientWaitForTicketsState.
 */
namespace TlsApi.State
{
    internal class TlsClientCertificateState : TlsClientWaitForTicketsState
    {
        public TlsClientCertificateState(
            TlsHandshakeConnectionStateFactory handshakeConnectionStateFactory, 
            TlsHandshakeSerializer handshakeSerializer, StateBase previousState) : 
                base(handshakeConnectionStateFactory, previousState, handshakeSerializer, EState.Client_ClientSentCertificate)
        {
        }

        protected override Result<ProcessResult> ProcessClientCertificate(ClientCertificateData certificateData)
        {
            // The steps are chained through Result query syntax in written order, so Finished is
            // written last and the next state is created only after processing.
            return from certificateWritten in ClientCertificateMessages.WriteCertificate(certificateData)
                   from certificateVerifyWritten in ClientCertificateMessages.WriteCertificateVerify(certificateData)
                   from finishedWritten in ClientCertificateMessages.WriteFinished(certificateData)
                   from processedData in ProcessMessage(certificateData)
                   let nextState = _handshakeConnectionStateFactory.CreateState(this, EState.Client_WaitForTickets, _connectionContext)
                   select new ProcessResult(nextState);
        }
    }
}
