/*
 * Int session resumption choice: none, by session id, or by ticket.
 */
namespace tomjb;

internal enum ResumptionMode : int
{
    None = 0,
    SessionId = 1,
    Ticket = 2
}
