/*
 * Abstract stbcw subclass whose wclyb returns whatever derived classes expose through tnsgs.
 */
namespace kqsdr;

internal abstract class iswed : stbcw
{
    public abstract ygcrx tnsgs
    {
        get;
    }

    public iswed(rgzqf source, gajui options) : base(source, options)
    {
    }

    /// <summary>
    /// Reads tnsgs on each call.
    /// </summary>
    public override ygcrx wclyb()
    {
        return tnsgs;
    }
}
