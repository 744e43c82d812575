/*
 * Socket readiness events given bit values, though the enum lacks the Flags attribute.
 */
namespace tvxml
{
    public enum SocketEvents
    {
        None = 0,
        Read = 1,
        Write = 2,
        Error = 4,
    }
}
