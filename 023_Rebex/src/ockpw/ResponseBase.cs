namespace ockpw;

internal abstract class ResponseBase : zgekw
{
    /// <summary>
    /// Every concrete subclass must report its own kind here.
    /// </summary>
    public abstract yrlfj GetKind();

    /// <summary>
    /// Initializes a new instance of <see cref="ResponseBase"/>.
    /// </summary>
    public ResponseBase(xtbly id, zthhq value)
        : base(id, value)
    {
    }
}
