/*
 * Negotiation progress from Initial to Completed, with Failed as a separate outcome numbered 5.
 */
namespace giecv
{
internal enum NegotiationState
{
   Initial = 0 ,
   Started = 1 ,
   Sent = 2 ,
   Received = 3 ,
   Completed = 4 ,
   Failed = 5 ,
}
}
