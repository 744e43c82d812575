namespace cnfbi;

/// <summary>
/// Exposes one read-only property, pbxsl, of type kbjeu, with no setter.
/// </summary>
internal interface ybbno
{
    public kbjeu pbxsl { get; }
}
