/*
 * Completion arguments with no result value and a null user state.
 */
namespace gxmkg;

public class rrdin : System.ComponentModel.AsyncCompletedEventArgs
{
    internal rrdin(System.Exception error, bool cancelled)
        : base(error, cancelled, null)
    {
    }
}
