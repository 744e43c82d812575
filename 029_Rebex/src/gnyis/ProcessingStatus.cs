/*
 * Pending, running or finished status, as reported by IHandshakeStage.Status.
 */
namespace gnyis;

enum ProcessingStatus
{
    Pending = 0,
    Running = 1,
    Finished = 2,
}
