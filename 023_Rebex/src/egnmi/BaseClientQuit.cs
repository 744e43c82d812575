/*
 * Abstract base whose zwrhl override simply returns the fdrxp that each concrete subclass supplies
 * through Reply.
 */
namespace egnmi;

internal abstract class BaseClientQuit : jhedp
{
    public abstract fdrxp Reply
    {
        get;
    }

    public BaseClientQuit(rwzop context, vbtgp settings)
        : base(context, settings)
    {
    }

    public override fdrxp zwrhl()
    {
        return Reply;
    }
}
