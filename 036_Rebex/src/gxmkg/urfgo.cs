/*
 * Completion arguments that report only an error or cancellation, with null user state.
 */
namespace gxmkg;

public class urfgo : System.ComponentModel.AsyncCompletedEventArgs
{
    internal urfgo(System.Exception error, bool cancelled)
        : base(error, cancelled, null)
    {
    }
}
