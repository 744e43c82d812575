/*
 * Stream progress from Initial, the default, through Active to Completed.
 */
namespace tvxml
{
    internal enum StreamState
    {
        Initial = 0,
        Active = 1,
        Completed = 2,
    }
}
