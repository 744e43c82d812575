/*
 * Connection lifecycle stages in ascending order, from None through Closed.
 */
namespace tvxml
{
    public enum ConnectionStage
    {
        None = 0,
        Connecting = 1,
        Negotiating = 2,
        Authenticating = 3,
        Connected = 4,
        Closed = 5,
    }
}
