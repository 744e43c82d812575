/*
 * Which end of a connection this is; the default value is Client.
 */
namespace tvxml
{
    public enum ConnectionSide
    {
        Client = 0,
        Server = 1,
    }
}
