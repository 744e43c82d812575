/*
 * Client state that accepts a NewSessionTicket by processing the ticket data and moving to
 * Client_Established. The state id is a constructor parameter defaulting to Client_WaitForTickets,
 * which lets subclasses reuse this handling under their own id.
 */
namespace TlsApi.State
{
    internal class TlsClientWaitForTicketsState : StateBase
    {
        public TlsClientWaitForTicketsState(
            TlsHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            StateBase previousState, 
            TlsHandshakeSerializer handshakeSerializer,
            EState currentStateId = EState.Client_WaitForTickets) : 
                base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId)
        {
        }

        protected override Result<ProcessResult> ProcessNewSessionTicket(NewSessionTicketData ticketData)
        {
            return from processedTicket in ProcessMessage(ticketData)
                   let nextState = _handshakeConnectionStateFactory.CreateState(this, EState.Client_Established, _connectionContext)
                   select new ProcessResult(nextState);
        }
    }
}
