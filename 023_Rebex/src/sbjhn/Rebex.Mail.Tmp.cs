/*
 * Abstract gkyeh subclass that answers crwgz with the Value each subclass supplies.
 */
namespace sbjhn;

internal abstract class ValueBackedElement : gkyeh
{
    public abstract wmlko Value
    {
        get;
    }

    public ValueBackedElement(kpeli source, lpgye options) : base(source, options)
    {
    }

    /// <summary>
    /// Reads Value afresh on every call.
    /// </summary>
    public override wmlko crwgz()
        => Value;
}
