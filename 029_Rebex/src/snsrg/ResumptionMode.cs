/*
 * Session resumption choice: none, by session id, or by ticket.
 */
namespace snsrg
{
internal enum ResumptionMode
{
None = 0,

SessionId,

Ticket
}
}
