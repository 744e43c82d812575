/*
 * Shutdown progress from None through Sending and Sent to Completed, with values 0 to 3.
 */
namespace gnyis;

enum ShutdownState
{
    None,
    Sending,
    Sent,
    Completed,
}
