/*
 * Reading progress from Idle, the default, through Reading to Finished.
 */
namespace tvxml
{
    internal enum ReadState
    {
        Idle = 0,
        Reading = 1,
        Finished = 2,
    }
}
