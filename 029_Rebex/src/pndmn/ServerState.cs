/*
 * Server lifecycle values reported through IServerSession.State. Failed is a separate end value
 * from Stopped.
 */
namespace pndmn {
    internal enum ServerState {
        Created=0,Starting=1,Running=2,Stopping=3,Stopped=4,Failed=5
    }
}
